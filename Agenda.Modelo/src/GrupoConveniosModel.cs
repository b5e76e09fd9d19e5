/*
 * A named group of convenios, each a GrupoConvenioModel with its own plans; the constructor starts
 * Convenios empty so entries can be added directly.
 */
using System.Collections.Generic;

namespace Agenda.Modelo
{
    public class GrupoConveniosModel
    {
        public GrupoConveniosModel()
        {
            Convenios = new List<GrupoConvenioModel>();
        }

        public string GrupoId { get; set; }
        public string GrupoNome { get; set; }
        public string GrupoDescricao { get; set; }
        public List<GrupoConvenioModel> Convenios { get; set; }
    }
}
