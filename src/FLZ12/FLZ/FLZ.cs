/*
 * Abstract base that holds one SerialPort: AbrirPorta builds its name as COM plus the number and
 * opens it, FecharPorta closes it, and subclasses implement PegarPeso.
 */
using System.IO.Ports;

namespace FLZ
{
    public abstract class FLZ
    {
        private SerialPort serial;

        public virtual bool AbrirPorta(int PortaCom)
        {
            serial = new SerialPort("COM" + PortaCom);
            serial.Open();
            return serial.IsOpen;
        }

        public virtual bool FecharPorta()
        {
            // AbrirPorta must run first, because serial is null until then and this call would
            // throw.
            serial.Close();
            return true;
        }

        public abstract bool PegarPeso(out decimal Peso, int tentativasPesagem);
    }
}
