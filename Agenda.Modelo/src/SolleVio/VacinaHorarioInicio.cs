/*
 * One bookable vaccine slot, shaped like ExameHorarioInicio: a code, a long slot id, a flag, and
 * start and end strings.
 */
namespace Agenda.Modelo.SolleVio
{
    public class VacinaHorarioInicio
    {

        public string codigo { get; set; }
        public long horarioId { get; set; }
        public bool tipoDiferenciado { get; set; }
        public string inicio { get; set; }
        public string fim { get; set; }
    }
}
