/*
 * Reservation request naming a protocol and a patient, with an optional dependent; the protocol
 * and the patient object must both be present.
 */
using System.ComponentModel.DataAnnotations;

namespace Agenda.Modelo
{
    public class AgendamentoReserva
    {
        [Required(ErrorMessage = "O campo {0} é obrigatório")]
        public string protocolo { get; set; }

        [Required(ErrorMessage = "O campo {0} é obrigatório")]
        public Paciente paciente { get; set; }


        public Dependente dependente { get; set; }
    }
}
