/*
 * Carries a cancellation request: institution, unit and booking codes, plus the reason and the
 * cancellation type, all as strings.
 */
namespace Agenda.Modelo.SolleVio
{
    public class  CancelaAgendamento
    {

        public string codigoInstituicao { get; set; }

       public string codigoUnidade { get; set; }

        public string codigoAgendamento { get; set; }

        public string motivo { get; set; }

        public string tipoCancelamento { get; set; }

    }

}
