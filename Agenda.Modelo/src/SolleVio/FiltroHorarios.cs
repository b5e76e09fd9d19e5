/*
 * Time lookup filter: unit code, exams and vaccines as string arrays, a postal-code location,
 * start and end dates as strings, scheduling type, origin and payment form.
 */
using System;

namespace Agenda.Modelo.SolleVio
{
    public class FiltroHorarios
    {
        public String codigoUnidade { get; set; }
        public String[] exames { get; set; }
        public String[] vacinas { get; set; }
        public LocalidadeHorarios localidade { get; set; }
        public String dataInicio { get; set; }
        public String dataFim { get; set; }
        public String tipoAgendamento { get; set; }
        public String origem { get; set; }
        public FormaPagamento formaPagamento { get; set; }

    }
}
