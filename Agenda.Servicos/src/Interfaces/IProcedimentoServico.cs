/*
 * Exposes two ProcedimentoFiltro-driven lookups, plain and with complement models, plus a
 * TaxaColeta lookup from four strings.
 */
using Agenda.Modelo;
using System.Collections.Generic;

namespace Agenda.Servicos.Interfaces
{
    public interface IProcedimentoServico
    {
        List<ProcedimentoModel> obter(ProcedimentoFiltro filtro);
        List<ProcedimentoComplementoModel> obterProcedimentos(ProcedimentoFiltro value);
        TaxaColeta obterTaxaColeta(string exame, string cep, string horario, string codigoANS );
    }
}
