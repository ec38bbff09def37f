/*
 * xUnit tests that start balanca.py with 5 and a number, then check FLZ_CS against it: AbrirPorta
 * is true for 5 and false for 6, and PegarPeso gives 12.345 for 12345 but false for 0.
 */
#:package xunit.v3.mtp-off@4.0.3
#:project ../src/FLZ12/FLZ/FLZ.csproj
using System.Diagnostics;
using Xunit;

public class FLZ_CSTests
{
    private static Process Balanca(int gramas)
    {
        var balanca = Process.Start(new ProcessStartInfo("python3", $"{AppContext.GetData("EntryPointFileDirectoryPath")}/../stubs/balanca.py 5 {gramas}") { RedirectStandardOutput = true })!;
        // Blocks until the script writes its first line, so each test opens the port only after
        // that.
        balanca.StandardOutput.ReadLine();
        return balanca;
    }

    [Fact]
    public void AbrirPorta()
    {
        var balanca = Balanca(0);
        var flz = new FLZ_CS.FLZ_CS();
        Assert.True(flz.AbrirPorta(5));
        Assert.False(flz.AbrirPorta(6));
        balanca.Kill();
    }

    [Fact]
    public void PegarPeso()
    {
        var flz = new FLZ_CS.FLZ_CS();
        var balanca = Balanca(12345);
        flz.AbrirPorta(5);
        Assert.True(flz.PegarPeso(out decimal peso, 2));
        Assert.Equal(12.345m, peso);
        balanca.Kill();
        // The port opened before stays in use while a new script started with 0 replaces the first
        // one.
        balanca = Balanca(0);
        Assert.False(flz.PegarPeso(out peso, 2));
        balanca.Kill();
    }
}
