/*
 * Filter for procedure searches. Callers either set convenio, plan, name, type or specialty
 * directly, or use the constructor that fills the type from a TipoProcedimento value. validar
 * enforces the lengths before the filter is used. Only ConvenioId is required, and EspecialidadeId
 * is not checked.
 */
using System;

namespace Agenda.Modelo
{
    public class ProcedimentoFiltro
    {
        public string ConvenioId { get; set; }
        public string PlanoId { get; set; }
        public string NomeProcedimento { get; set; }
        public string TipoProcedimento { get; set; }
        public string EspecialidadeId { get; set; }
        public ProcedimentoFiltro()
        {

        }

        /// <summary>
        /// Maps each TipoProcedimento member to its search text and sets ConvenioId to "999". A
        /// value that matches no case leaves TipoProcedimento as an empty string, which validar
        /// accepts.
        /// </summary>
        public ProcedimentoFiltro(TipoProcedimento TipoProcedimento)
        {
            var s = "";
            switch (TipoProcedimento)
            {
                case TipoProcedimento.CONSULTA:
                    s = "CONSULTA";
                    break;
                case TipoProcedimento.TERAPIA:
                    s = "TERAPIA";
                    break;
                case TipoProcedimento.COLETA_DOMICILIAR:
                    s = "COLETA DOMICILIAR";
                    break;
                case TipoProcedimento.VACINA:
                    s = "VACINA";
                    break;
                case TipoProcedimento.EXAME:
                    s = "EXAMES";
                    break;
                default:
                    break;
            }

            this.ConvenioId = "999";
            this.TipoProcedimento = s;
        }

        public void validar()
        {
            if (string.IsNullOrWhiteSpace(ConvenioId))
            {
                throw new Exception("O parâmetro 'convênio' é obrigatório.");
            }
            // This line is reached only after the blank check above has thrown on null, so Length
            // never sees null here.
            if (ConvenioId.Length > 3)
            {
                throw new Exception("O parâmetro 'convênio' deve ter no máximo 3 dígitos.");
            }
            if (!string.IsNullOrWhiteSpace(PlanoId) && PlanoId.Length > 3)
            {
                throw new Exception("O parâmetro 'plano' deve ter no máximo 3 dígitos.");
            }
            if (!string.IsNullOrWhiteSpace(NomeProcedimento) && NomeProcedimento.Length > 60)
            {
                throw new Exception("O parâmetro 'procedimento' deve ter no máximo 60 dígitos.");
            }
            // The 17-character limit matches the longest text the constructor produces: "COLETA
            // DOMICILIAR" is 6 + 1 + 10 = 17 characters.
            if(!string.IsNullOrWhiteSpace(TipoProcedimento) && TipoProcedimento.Length > 17)
            {
                throw new Exception("O parâmetro 'tipo procedimento' deve ter no máximo 17 dígitos.");
            }
        }
    }
}
