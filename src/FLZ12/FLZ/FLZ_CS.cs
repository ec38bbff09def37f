/*
 * Reads a weight from a scale over a serial port by overriding the FLZ.FLZ port methods.
 * AbrirPorta must run first: it sets porta, which PegarPeso uses to open the port, poll it up to
 * tentativasPesagem times and close it in finally.
 */
using System;
using FLZ;
using Kcms.Class;
using IT_ABS;

namespace FLZ_CS
{
    public class FLZ_CS : FLZ.FLZ
    {
        private string porta = "";

        public FLZ_CS()
            : base()
        {
            
        }

        public override bool AbrirPorta(int PortaCom)
        {
            try
            {
                porta = "COM" + PortaCom.ToString();
                porta = porta.Trim();
                bool resultado = false;
                resultado = base.AbrirPorta(PortaCom);
                // The base close's result is returned, so the port stays closed until PegarPeso
                // reopens it.
                resultado = base.FecharPorta();
                return resultado;
            }
            catch
            {
                IT_ABS.DLL_Logs.AddErro("Erro ao abrir porta da balança!");
                return false;
            }
        }

        public override bool FecharPorta()
        {
            // Nothing is closed here, because PegarPeso closes the port itself.
            return true;
        }

        public override bool PegarPeso(out decimal Peso, int tentativasPesagem)
        {
            Peso = 0;
            decimal test = 0;
            int contador=0;
            bool sucesso=false;
            try
            {
                // 2400 baud, no parity, 8 data bits, 1 stop bit.
                IT_ABS.KcmsW32.Porta.Abrir(porta, "2400,n,8,1");

                while (contador<tentativasPesagem)
                {
                    contador++;
                    // This read's result is discarded before the ENQ request is written.
                    IT_ABS.KcmsW32.Porta.Ler();
                    IT_ABS.KcmsW32.Porta.Escrever("\u0005");
                    IT_ABS.KcmsW32.Porta.Executar();
                    string resposta = IT_ABS.KcmsW32.Porta.Ler();
                    // Takes six characters after STX; without STX, IndexOf returns -1, so the
                    // slice starts at 0.
                    resposta = resposta.Substring(resposta.IndexOf('\u0002') + 1, 6);
                    // For example "001250" becomes "001,250".
                    resposta = resposta.Insert(3, ",");
                    Peso = ConvertValue.ToDecimal(resposta);
                    if (Peso == test)
                    {
                        test=Peso;
                        Peso = 0;
                    }
                    // The loop never exits early, so only the final attempt decides the result,
                    // and zero counts as failure.
                    sucesso = (Peso != 0);
                }
                return sucesso;
            }
            catch
            {
                Peso = 0;
                IT_ABS.DLL_Logs.AddErro("Erro ao pegar peso!");
                return false;
            }
            finally
            {
                IT_ABS.KcmsW32.Porta.Fechar();
            }
        }
    }
}
