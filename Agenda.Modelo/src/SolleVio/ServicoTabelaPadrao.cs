/*
 * One matched standard-table service: its id and name, plus a match percentage and a score as
 * doubles.
 */
using System;

namespace Agenda.Modelo.SolleVio
{
    public class ServicoTabelaPadrao
    {
        public String id { get; set; }
        public String nome { get; set; }
        public double matchPercentage { get; set; }
        public double score { get; set; }
    }
}
