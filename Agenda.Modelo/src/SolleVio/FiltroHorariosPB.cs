/*
 * Same time lookup filter as FiltroHorarios, except that exams and vaccines come as ExameFiltro
 * and VacinaFiltro objects, each wrapping one code, instead of as bare strings.
 */
using System;

namespace Agenda.Modelo.SolleVio
{
    public class FiltroHorariosPB
    {
        public String codigoUnidade { get; set; }
        public ExameFiltro[] exames { get; set; }
        public VacinaFiltro[] vacinas { get; set; }
        public LocalidadeHorarios localidade { get; set; }
        public String dataInicio { get; set; }
        public String dataFim { get; set; }
        public String tipoAgendamento { get; set; }
        public String origem { get; set; }
        public FormaPagamento formaPagamento { get; set; }

    }
}
