/*
 * Lists the convenios of one institution and unit, using the Convenio type nested in
 * SolicitacaoConvenio.
 */
using System.Collections.Generic;

namespace Agenda.Modelo.SolleVio
{
    public class EnvioConvenios
    {

        public string codigoInstituicao { get; set; } 
        public string codigoUnidade { get; set; }

        public List<SolicitacaoConvenio.Convenio> convenios { get; set; }

        
    }

}
