/*
 * Pairs an exam id with its next available time as a DateTime.
 */
using System;

namespace Agenda.Modelo.SolleVio
{
    public class ExameHorario
    {
        public string id { get; set; }
        public DateTime proximoHorario { get; set; }
    }
}
