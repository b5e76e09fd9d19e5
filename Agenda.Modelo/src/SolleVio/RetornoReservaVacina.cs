/*
 * Result of a vaccine reservation: the protocol, the reservation code and the taxaColeta fee as a
 * double.
 */
namespace Agenda.Modelo.SolleVio
{
    public class RetornoReservaVacina
    {
        public string protocolo { get; set; }
        public string codigoReservaVacina { get; set; }
        public double taxaColeta { get; set; }

    }
}
