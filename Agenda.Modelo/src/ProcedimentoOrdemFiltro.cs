/*
 * List of procedure ids to order; validar rejects a null or empty list but not blank or duplicate
 * entries.
 */
using System;
using System.Collections.Generic;

namespace Agenda.Modelo
{
    public class ProcedimentoOrdemFiltro
    {
        public List<string> ProcedimentoId { get; set; }

        public void validar()
        {
            if (ProcedimentoId == null || ProcedimentoId.Count == 0)
            {
                throw new Exception("A lista não pode ser vazia");
            }
        }
    }
}
