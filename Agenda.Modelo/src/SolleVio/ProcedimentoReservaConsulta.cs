/*
 * Slot chosen for a consultation reservation: the agenda id, the date-time and the slot id, each
 * marked Required for DataAnnotations validation.
 */
using Agenda.Modelo.SolleVio.Agendamento;
using System;
using System.ComponentModel.DataAnnotations;

namespace Agenda.Modelo.SolleVio
{
    public class ProcedimentoReservaConsulta
    {

        [Required(ErrorMessage = "O campo {0} é obrigatório")]
        public string agendaId { get; set; }

        [Required(ErrorMessage = "O campo {0} é obrigatório")]
        public DateTime dataHoraAgendamento { get; set; }

        [Required(ErrorMessage = "O campo {0} é obrigatório")]
        public long horarioId { get; set; }




    }
}
