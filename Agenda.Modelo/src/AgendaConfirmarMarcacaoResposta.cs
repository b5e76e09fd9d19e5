/*
 * Reply to a booking confirmation: ids, booked window, location, status, protocol and an error
 * message, all strings except the two nullable times.
 */
using System;
using System.ComponentModel.DataAnnotations;

namespace Agenda.Modelo
{
    public class AgendaConfirmarMarcacaoResposta
    {

        public string AgendaId { get; set; }

        /// <summary>
        /// Either time may be null.
        /// </summary>
        public Nullable<DateTime> DataAgmIni { get; set; }
        public Nullable<DateTime> DataAgmFim { get; set; }

        public string AgendaLoc { get; set; }

        public string ProfissionalExecutanteId { get; set; }

        public string ProcedimentoId { get; set; }

        public string PacienteId { get; set; }

        public string MsgErro { get; set; }

        public string ProtocoloAgendamento { get; set; }

        public string StatusAgendamento { get; set; }
    }
}
