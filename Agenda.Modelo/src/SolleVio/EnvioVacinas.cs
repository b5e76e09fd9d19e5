/*
 * Vaccine catalogue for one institution and unit, given as a list of Vacinas entries.
 */
using System.Collections.Generic;

namespace Agenda.Modelo.SolleVio
{
    public class EnvioVacinas
    {

        public string codigoInstituicao { get; set; }

        public string codigoUnidade { get; set; }

        public List<Vacinas> vacinas { get; set; }

    }
}
