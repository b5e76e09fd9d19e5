/*
 * Vaccine part of a reservation: a code, an int slot id and a date-time string.
 */
namespace Agenda.Modelo.SolleVio
{
    public class VacinaReserva
    {
        public string codigo { get; set; }
        public int horarioId { get; set; }

        public string dataHora { get; set; }

    }
}
