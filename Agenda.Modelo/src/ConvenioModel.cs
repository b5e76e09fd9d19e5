/*
 * A convenio and its plans; the constructor starts Planos as an empty list so plans can be added
 * without a null check.
 */
using System.Collections.Generic;

namespace Agenda.Modelo
{
    public class ConvenioModel
    {
        public ConvenioModel()
        {
            Planos = new List<PlanoModel>();
        }

        public string ConvenioId { get; set; }
        public string ConvenioDescricao { get; set; }
        public string Particular { get; set; }

        public List<PlanoModel> Planos { get; set; }
    }
}
