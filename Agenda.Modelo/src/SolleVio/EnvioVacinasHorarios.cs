/*
 * Gives the next free time of each vaccine for one institution and unit through VacinaHorario
 * entries.
 */
using System.Collections.Generic;

namespace Agenda.Modelo.SolleVio
{
    public class EnvioVacinasHorarios
    {

        public string codigoInstituicao { get; set; }
        public string codigoUnidade { get; set; }
        public List<VacinaHorario> vacinas { get; set; }

    }
}
