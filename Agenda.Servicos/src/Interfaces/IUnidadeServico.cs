/*
 * Lists UnidadeModel items either by convenio and plano ids or by a UnidadeFiltro.
 */
using Agenda.Modelo;
using System.Collections.Generic;

namespace Agenda.Servicos.Interfaces
{
    public interface IUnidadeServico
    {

        List<UnidadeModel> obter(string convenioId, string planoId);

        List<UnidadeModel> obter(UnidadeFiltro filtro);
    }
}
