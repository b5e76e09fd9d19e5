/*
 * Pairs a vaccine id with its next available time as a DateTime.
 */
using System;

namespace Agenda.Modelo.SolleVio
{
    public class VacinaHorario
    {
        public string id { get; set; }
        public DateTime proximoHorario { get; set; }

    }
}
