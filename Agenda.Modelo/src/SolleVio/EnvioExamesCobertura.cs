/*
 * Wraps the per-exam coverage results, each an ExameCobertura with an id, a flag and a
 * restriction.
 */
using System.Collections.Generic;

namespace Agenda.Modelo.SolleVio
{
    public class EnvioExamesCobertura
    {
        public List<ExameCobertura> exames { get; set; }

    }
}
