/*
 * Passes the first argument to AbrirPorta, prints PegarPeso's value from 3 tries if both succeed,
 * then calls FecharPorta.
 */
#:project src/FLZ12/FLZ/FLZ.csproj
var balanca = new FLZ_CS.FLZ_CS();
if (balanca.AbrirPorta(int.Parse(args[0])) && balanca.PegarPeso(out decimal peso, 3))
{
    Console.WriteLine(peso);
}
balanca.FecharPorta();
