/*
 * One convenio inside a group, with its plans; Planos starts as an empty list, and
 * ParticularPrincipal is a second text field kept beside Particular.
 */
using System.Collections.Generic;

namespace Agenda.Modelo
{
    public class GrupoConvenioModel
    {
        public GrupoConvenioModel()
        {
            Planos = new List<PlanoModel>();
        }

        public string ConvenioId { get; set; }
        public string ConvenioDescricao { get; set; }
        public string Particular { get; set; }
        public string ParticularPrincipal { get; set; }
        public List<PlanoModel> Planos { get; set; }
    }
}
