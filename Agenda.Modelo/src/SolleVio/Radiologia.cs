/*
 * Wraps a list of Disponibilidade entries, the same availability type used by
 * EnvioConsultaHorarios.
 */
using System.Collections.Generic;

namespace Agenda.Modelo.SolleVio
{
    public class Radiologia
    {
        public List<Disponibilidade> disponibilidade { get; set; }

    }
}
