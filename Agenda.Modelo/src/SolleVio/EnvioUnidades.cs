/*
 * Lists the units of one institution together with its name and code, each unit described by a
 * Unidade entry.
 */
using System.Collections.Generic;

namespace Agenda.Modelo.SolleVio
{
    public class EnvioUnidades
    {

        public string nomeInstituicao { get; set; }

        public string codigoInstituicao { get; set; }

        public List<Unidade> unidades { get; set; }

    }
}
