/*
 * One vaccine inside a booking, with the same fields as Exame: code, reservation code, slot id,
 * tipoDiferenciado flag, date-time and period strings, and answered questionnaires.
 */
using System;

namespace Agenda.Modelo.SolleVio
{
    public class Vacina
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
