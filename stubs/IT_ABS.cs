// Stand-in for the maker's IT_ABS and Kcms.Class libraries.
using System;
using System.Globalization;
using System.IO.Ports;
using System.Threading;

namespace IT_ABS
{
    public static class DLL_Logs
    {
        public static void AddErro(string mensagem)
        {
            Console.Error.WriteLine(mensagem);
        }
    }
}

namespace IT_ABS.KcmsW32
{
    public static class Porta
    {
        private static SerialPort serial;
        private static string envio = "";

        public static void Abrir(string porta, string config)
        {
            serial = new SerialPort(porta, int.Parse(config.Split(',')[0]));
            serial.Open();
        }

        public static void Escrever(string texto)
        {
            envio += texto;
        }

        public static void Executar()
        {
            serial.Write(envio);
            envio = "";
            Thread.Sleep(300);
        }

        public static string Ler()
        {
            return serial.ReadExisting();
        }

        public static void Fechar()
        {
            serial?.Close();
        }
    }
}

namespace Kcms.Class
{
    public static class ConvertValue
    {
        public static decimal ToDecimal(string valor)
        {
            return decimal.Parse(valor, new NumberFormatInfo { NumberDecimalSeparator = "," });
        }
    }
}
