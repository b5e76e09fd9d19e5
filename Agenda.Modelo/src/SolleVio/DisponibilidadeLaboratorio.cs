/*
 * One date of lab availability, holding the exames and periodo string lists.
 */
using System.Collections.Generic;

namespace Agenda.Modelo.SolleVio
{
    public class DisponibilidadeLaboratorio
    {
        public string data { get; set; }
        public List<string> exames { get; set; }
        public List<string> periodo { get; set; }

    }
}
