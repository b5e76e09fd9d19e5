/*
 * Exam catalogue for one institution and unit, given as a list of Exames entries.
 */
using System.Collections.Generic;

namespace Agenda.Modelo.SolleVio
{
    public class EnvioExames
    {

        public string codigoInstituicao { get; set; }

        public string codigoUnidade { get; set; }

        public List<Exames> exames { get; set; }

    }
}
