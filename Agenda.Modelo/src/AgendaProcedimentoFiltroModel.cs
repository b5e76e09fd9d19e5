/*
 * One procedure entry in a slot search, naming the procedure, insurer, plan, unit and
 * professionals. validar enforces presence and maximum length on three of them and is called once
 * per entry by the filter classes' own validar.
 */
using System;

namespace Agenda.Modelo
{
    public class AgendaProcedimentoFiltroModel
    {
        public string ProcedimentoId { get; set; }

        public string ConvenioId { get; set; }

        public string PlanoId { get; set; }

        public string UnidadeId { get; set; }

        public string ProfissionalExecutanteId { get; set; }

        public string ProfissionalSolicitanteId { get; set; }


        public void validar()
        {
            // Presence is tested before length, so a blank id reports the 'obrigatório' message
            // rather than a length error.
            if (string.IsNullOrWhiteSpace(ProcedimentoId))
            {
                throw new Exception("O parâmetro 'procedimento' é obrigatório.");
            }

            // Limits are 8 characters for the procedure and 3 each for insurer and unit, so "1234"
            // as ConvenioId throws while "123" passes. PlanoId and the professional ids are not
            // checked.
            if (!string.IsNullOrWhiteSpace(ProcedimentoId) && ProcedimentoId.Length > 8)
            {
                throw new Exception("O parâmetro 'procedimento' deve ter no máximo 8 dígitos.");
            }

            if (string.IsNullOrWhiteSpace(ConvenioId))
            {
                throw new Exception("O parâmetro 'convênio' é obrigatório.");
            }

            if (!string.IsNullOrWhiteSpace(ConvenioId) && ConvenioId.Length > 3)
            {
                throw new Exception("O parâmetro 'convênio' deve ter no máximo 3 dígitos.");
            }

            if (string.IsNullOrWhiteSpace(UnidadeId))
            {
                throw new Exception("O parâmetro 'unidade' é obrigatório.");
            }

            if (!string.IsNullOrWhiteSpace(UnidadeId) && UnidadeId.Length > 3)
            {
                throw new Exception("O parâmetro 'unidade' deve ter no máximo 3 dígitos.");
            }

        }
    }
}
