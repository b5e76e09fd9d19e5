/*
 * Vaccine counterpart of Disponibilidade: a date, exam and vaccine string lists, and
 * VacinaHorarioInicio slots grouped in a dictionary keyed by string.
 */
using System.Collections.Generic;

namespace Agenda.Modelo.SolleVio
{
    public class DisponibilidadeVacina
    {
      
            public string data { get; set; }
            public List<string> exames { get; set; }

        public List<string> vacinas { get; set; }
        public Dictionary<string, List<VacinaHorarioInicio>> horarios { get; set; }

        }

    }
