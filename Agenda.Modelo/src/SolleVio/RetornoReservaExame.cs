/*
 * Result of an exam reservation: the protocol, the reservation code and the taxaColeta fee as a
 * double.
 */
namespace Agenda.Modelo.SolleVio
{
    public class RetornoReservaExame
    {
        public string protocolo { get; set; }
        public string codigoReservaExame { get; set; }
        public double taxaColeta { get; set; }
    }
}
