/*
 * Query for a consultation agenda by agenda, doctor and location ids, bounded by a start and an
 * end DateTime; the snake_case names stay as written.
 */
using System;

namespace Agenda.Modelo.SolleVio
{
    public class FiltroAgendaConsulta
    {
        public string agenda_id { get; set; }
        public string doctor_id { get; set; }
        public string location_id { get; set; }
        public DateTime start_date { get; set; }
        public DateTime end_date { get; set; }
    }
}
