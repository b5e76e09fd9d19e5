/*
 * Booking kinds with fixed numeric values 0 to 2: exams, vaccines and consultations.
 */
namespace Agenda.Modelo.SolleVio
{
    public enum TipoAgendamento
    {
        EXAMES = 0,
        VACINAS = 1,
        CONSULTA = 2
    }
}
