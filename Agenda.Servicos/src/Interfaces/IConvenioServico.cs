/*
 * Declares ConvenioModel list lookups, unfiltered or filtered by a string, plus a grouped
 * GrupoConveniosModel variant.
 */
using System.Collections.Generic;
using Agenda.Modelo;

namespace Agenda.Servicos.Interfaces
{
    public interface IConvenioServico
    {
        List<ConvenioModel> obter();
        List<ConvenioModel> obter(string particular);

        List<GrupoConveniosModel> obterAgrupado(string particular);
    }
}
