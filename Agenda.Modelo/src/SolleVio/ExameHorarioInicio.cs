/*
 * One bookable exam slot: a code, a long slot id, a tipoDiferenciado flag, and start and end times
 * kept as strings.
 */
namespace Agenda.Modelo.SolleVio
{
    public class ExameHorarioInicio
    {
        public string codigo { get; set; }
        public long horarioId { get; set; }
        public bool tipoDiferenciado { get; set; }
        public string inicio { get; set; }
        public string fim { get; set; }
    }
}
