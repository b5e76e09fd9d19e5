/*
 * Unit search filter. validar requires a convenio of at most 3 characters and limits the optional
 * plano to 3 characters and procedure to 10, throwing at the first breach.
 */
using System;

namespace Agenda.Modelo
{
    public class UnidadeFiltro
    {
        public string ConvenioId { get; set; }
        public string PlanoId { get; set; }
        public string ProcedimentoId { get; set; }
        public void validar()
        {
            if (string.IsNullOrWhiteSpace(ConvenioId))
            {
                throw new Exception("O parâmetro de convênio é obrigatório.");
            }
            // Reached only after the blank check, so ConvenioId is not null here; "1234" throws
            // and "123" passes.
            if (ConvenioId.Length > 3)
            {
                throw new Exception("O parâmetro 'convênio' deve ter no máximo 3 dígitos.");
            }
            if (!string.IsNullOrWhiteSpace(PlanoId) && PlanoId.Length > 3)
            {
                throw new Exception("O parâmetro 'plano' deve ter no máximo 3 dígitos.");
            }
            if (!string.IsNullOrWhiteSpace(ProcedimentoId) && ProcedimentoId.Length > 10)
            {
                throw new Exception("O parâmetro 'procedimento' deve ter no máximo 10 dígitos.");
            }

        }
    }
}
