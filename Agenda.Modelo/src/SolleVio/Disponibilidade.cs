/*
 * One day of availability: exam and vaccine string lists, plus ExameHorarioInicio slots grouped in
 * a dictionary keyed by string.
 */
using System.Collections.Generic;

namespace Agenda.Modelo.SolleVio
{
    public class Disponibilidade
    {
        public string data { get; set; }
        public List<string> exames { get; set; }
        public List<string> vacinas { get; set; }
        public Dictionary<string, List<ExameHorarioInicio>> horarios { get; set; }

    }
}
