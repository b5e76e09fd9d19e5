/*
 * Groups procedures and their free slots under one unit. The unit id and description getters apply
 * SubstringOutOfBound(0, 8) to their stored values, while the list is exposed as assigned and may
 * be null.
 */
using System.Collections.Generic;

namespace Agenda.Modelo
{
    public class AgendaModel
    {
        private string _unidadeId;
        public string UnidadeId { get => _unidadeId.SubstringOutOfBound(0, 8); set => _unidadeId = value;  }
        
        private string _unidadeDescricao;
        public string UnidadeDescricao { get => _unidadeDescricao.SubstringOutOfBound(0,8); set => _unidadeDescricao = value; }

        public List<AgendaProcedimentoModel> ListaProcedimento { get; set; }
    }
}
