/*
 * Booking request whose rules are data annotations. Unit and convenio are required with at most 3
 * characters; the procedure, patient and observacao are required; protocolo, planoId and cep have
 * no rules. Nested objects carry their own annotations, such as the 8-character procedure id.
 */
using System.ComponentModel.DataAnnotations;

namespace Agenda.Modelo
{
    public class Reserva
    {
        public string protocolo { get; set; }
        [Required(ErrorMessage = "O campo {0} é obrigatório")]
        [StringLength(3, ErrorMessage = "O campo {0} deve ter no máximo {1} caracteres")]
        public string codigoUnidade { get; set; }
        [Required(ErrorMessage = "O campo {0} é obrigatório")]
        public ProcedimentoReserva procedimentoReserva { get; set; }
        [Required(ErrorMessage = "O campo {0} é obrigatório")]
        [StringLength(3, ErrorMessage = "O campo {0} deve ter no máximo {1} caracteres")]
        public string convenioId { get; set; }
        public string planoId { get; set; }
        public string cep { get; set; }
        [Required(ErrorMessage = "O campo {0} é obrigatório")]
        public string observacao { get; set; }
        [Required(ErrorMessage = "O campo {0} é obrigatório")]
        public PacienteReservaAgenda pacienteReservaAgenda { get; set; }
    }
}
