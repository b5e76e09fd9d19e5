/*
 * Consultation reservation: protocol and origin, plus the practitioner id, the location id, the
 * chosen slot and a note. Only those last four carry Required for DataAnnotations.
 */
using Agenda.Modelo.SolleVio.Agendamento;
using System.ComponentModel.DataAnnotations;

namespace Agenda.Modelo.SolleVio
{
    public class ReservaConsulta
    {
        public string protocolo { get; set; }
        public string origem { get; set; }
       
        [Required(ErrorMessage = "O campo {0} é obrigatório")]
        public string profissionalExecutanteId { get; set; }

        [Required(ErrorMessage = "O campo {0} é obrigatório")]
        public string locationId { get; set; }
        /// <summary>
        /// Validator checks only the attributes declared on this object, not those inside nested
        /// objects, so the Required attributes of ProcedimentoReservaConsulta need a separate
        /// validation call.
        /// </summary>
        [Required(ErrorMessage = "O campo {0} é obrigatório")]
        public ProcedimentoReservaConsulta procedimentoReservaConsulta { get; set; }
        [Required(ErrorMessage = "O campo {0} é obrigatório")]
        public string observacao { get; set; }
    }
}
