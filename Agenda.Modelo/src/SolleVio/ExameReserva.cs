/*
 * Exam part of a reservation: code, slot id and date-time string; horarioId is an int here but a
 * long in ExameHorarioInicio.
 */
namespace Agenda.Modelo.SolleVio
{
    public class ExameReserva
    {
        public string codigo { get; set; }
        public int horarioId { get; set; }
        
        public string dataHora { get; set; }

    }
}
