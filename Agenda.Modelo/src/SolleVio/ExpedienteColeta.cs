/*
 * Same shape as Expediente; Unidade keeps a list of these in expedientesColeta.
 */
namespace Agenda.Modelo.SolleVio
{
    public class ExpedienteColeta
    {
        public string dia { get; set; }

        public string horarioAbertura { get; set; }

        public string horarioFechamento { get; set; }
    }
}
