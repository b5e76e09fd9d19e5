/*
 * One procedure offered at a unit, with its TUSS code, duration, price, order, insurer and the
 * free slots found for it. Each string getter applies SubstringOutOfBound to the stored value:
 * length 8 for the id, 60 for the description and 10 for the rest.
 */
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;

namespace Agenda.Modelo
{
    public class AgendaProcedimentoModel
    {
        /// <summary>
        /// Starts HorariosLivre as an empty list so callers can add slots at once; the setter can
        /// still replace it with null.
        /// </summary>
        public AgendaProcedimentoModel()
        {
            HorariosLivre = new List<AgendaHorarioModel>();
        }


        private string _procedimentoId;
        public string ProcedimentoId { get => _procedimentoId.SubstringOutOfBound(0, 8); set => _procedimentoId = value; }

        private string _procedimentoDescricao;
        public string ProcedimentoDescricao { get => _procedimentoDescricao.SubstringOutOfBound(0, 60); set => _procedimentoDescricao = value; }

        private string _codigoTuss;
        public string CodigoTuss { get => _codigoTuss.SubstringOutOfBound(0, 10); set => _codigoTuss = value; }

        private string _ordemMarcacao;
        public string OrdemMarcacao { get => _ordemMarcacao.SubstringOutOfBound(0, 10); set => _ordemMarcacao = value; }

        private string _tempoProcedimento;
        public string TempoProcedimento { get => _tempoProcedimento.SubstringOutOfBound(0, 10); set => _tempoProcedimento = value; }

        private string _valorProcedimento;
        public string ValorProcedimento { get => _valorProcedimento.SubstringOutOfBound(0, 10); set => _valorProcedimento = value; }

        private string _convenioId;
        public string ConvenioId { get => _convenioId.SubstringOutOfBound(0, 10); set => _convenioId = value; }

        /// <summary>
        /// Holds AgendaHorarioModel items, whose getters apply their own lengths.
        /// </summary>
        public List<AgendaHorarioModel> HorariosLivre { get; set; }
    }
}
