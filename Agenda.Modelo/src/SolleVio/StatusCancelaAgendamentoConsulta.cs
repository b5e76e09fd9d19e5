/*
 * Cancellation payload with snake_case fields: the cancellation option id and whether to block the
 * slot.
 */
namespace Agenda.Modelo.SolleVio
{
    public class StatusCancelaAgendamentoConsulta
    {



        public string cancelation_option_id { get; set; }

   
        public bool block_slot { get; set; }

        /// <summary>
        /// The codigoCancelamento argument is stored in cancelation_option_id.
        /// </summary>
        public StatusCancelaAgendamentoConsulta(string codigoCancelamento, bool block_slot)
        {
            this.cancelation_option_id = codigoCancelamento;
            this.block_slot = block_slot;
        }
    }

}
