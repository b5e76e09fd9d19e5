/*
 * Adds a required procedure id of at most 8 characters to the base filter. validar checks it first
 * and then runs the base rules, so a procedure error is reported before any name or council error.
 */
using System;

namespace Agenda.Modelo
{
    public class ProfissionalExecutanteFiltro : ProfissionalFiltro
    {

        public string ProcedimentoId { get; set; }
        public override void validar()
        {
            if (string.IsNullOrWhiteSpace(ProcedimentoId))
            {
                throw new Exception("O parâmetro 'procedimento' é obrigatório.");
            }
            if (!string.IsNullOrWhiteSpace(ProcedimentoId) && ProcedimentoId.Length > 8)
            {
                throw new Exception("O parâmetro 'procedimento' deve ter no máximo 8 dígitos.");
            }
            base.validar();
        }
    }
}
