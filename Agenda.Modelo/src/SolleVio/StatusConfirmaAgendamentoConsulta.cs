/*
 * Confirmation payload for a consultation, using snake_case fields.
 */
namespace Agenda.Modelo.SolleVio
{
    public class StatusConfirmaAgendamentoConsulta
    {

        public string id { get; set; }

       
        public string extended_status { get; set; }

        
        public string patient_note { get; set; }

        /// <summary>
        /// Maps codigoAgendamento to id, status to extended_status and mensagem to patient_note, so
        /// callers pass the values in that order.
        /// </summary>
        public StatusConfirmaAgendamentoConsulta(string codigoAgendamento, string status, string mensagem)
        {
            this.id = codigoAgendamento;
            this.extended_status = status;
            this.patient_note = mensagem;

        }
    }

}
