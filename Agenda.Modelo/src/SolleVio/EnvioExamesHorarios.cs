/*
 * Gives the next free time of each exam for one institution and unit through ExameHorario entries.
 */
using System.Collections.Generic;

namespace Agenda.Modelo.SolleVio
{
    public class EnvioExamesHorarios
    {

        public string codigoInstituicao { get; set; }
        public string codigoUnidade { get; set; }
        public List<ExameHorario> exames { get; set; }

    }
}
