/*
 * Response carrying ProcedimentoOrdem entries, with the list created empty so results can be added
 * directly.
 */
using System.Collections.Generic;

namespace Agenda.Modelo
{
    public class ProcedimentoOrdemResposta
    {
        public ProcedimentoOrdemResposta()
        {
            this.Procedimentos = new List<ProcedimentoOrdem>();
        }
        public List<ProcedimentoOrdem> Procedimentos { get; set; }
    }
}
