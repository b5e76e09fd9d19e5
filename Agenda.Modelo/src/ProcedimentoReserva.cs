/*
 * Procedure chosen for a booking, with its agenda id and date-time; when annotations are
 * validated, the id must be present and at most 8 characters.
 */
using System;
using System.ComponentModel.DataAnnotations;

namespace Agenda.Modelo
{
    public class ProcedimentoReserva
    {
        [Required(ErrorMessage = "O campo {0} é obrigatório")]
        [StringLength(8, ErrorMessage = "O campo {0} deve ter no máximo {1} caracteres")]
        public string id { get; set; }
        [Required(ErrorMessage = "O campo {0} é obrigatório")]
        public int AgendaId { get; set; }
        [Required(ErrorMessage = "O campo {0} é obrigatório")]
        public DateTime dataHoraAgendamento { get; set; }
    }
}
