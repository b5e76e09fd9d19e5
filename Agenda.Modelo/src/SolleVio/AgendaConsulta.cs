/*
 * Agenda availability with snake-case names: a list of dates, each holding time slots whose start
 * and end are text. Both lists start null, not empty.
 */
using System.Collections.Generic;

namespace Agenda.Modelo.SolleVio
{
    public class AgendaConsulta
    {
        public int total_count { get; set; }
        public int time_out_reservation { get; set; }
        public List<DateSlots> date_slots { get; set; }
    }

    public class DateSlots
    {
        public string date { get; set; }
        public List<Slots> slots { get; set; }
    }

    public class Slots
    {
        public string start { get; set; }
        public string end { get; set; }
        public double duration { get; set; }
        public long horarioId { get; set; }
    }
}
