/*
 * Filter for looking up preparations. validar requires only UnidadeId, so the procedure list may
 * be null or empty.
 */
using System;
using System.Collections.Generic;

namespace Agenda.Modelo
{
    public class PreparoFiltro
    {
        public string UnidadeId { get; set; }
        public List<string> ProcedimentoId { get; set; }
        public void validar()
        {
            if (string.IsNullOrWhiteSpace(UnidadeId))
            {
                throw new Exception("O parâmetro de 'unidade' é obrigatório.");
            }
        }
    }
}
