/*
 * Wraps a list of Plano entries, each with a code, a name and a card digit count.
 */
using System.Collections.Generic;

namespace Agenda.Modelo.SolleVio
{
    public class EnvioPlanos
    {

       
        public List<Plano> planos { get; set; }

    }

}
