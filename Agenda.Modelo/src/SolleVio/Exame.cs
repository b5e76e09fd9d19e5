/*
 * One exam inside a booking: its code and reservation code, the chosen slot id, a tipoDiferenciado
 * flag, date-time and period strings, and the answered questionnaires.
 */
using System;

namespace Agenda.Modelo.SolleVio
{
    public class Exame
    {
        public string codigo { get; set; }
        public string codigoReserva { get; set; }
        public long horarioId { get; set; }
        public bool tipoDiferenciado { get; set; }
        public String dataHora { get; set; }
        public String periodo { get; set; }
        public QuestionarioAgendamento[] questionarios { get; set; }
    }
}
