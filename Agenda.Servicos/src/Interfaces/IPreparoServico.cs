/*
 * Returns PreparoModel items matching a PreparoFiltro in one synchronous call.
 */
using Agenda.Modelo;
using System.Collections.Generic;

namespace Agenda.Servicos.Interfaces
{
    public interface IPreparoServico
    {
        List<PreparoModel> obter(PreparoFiltro filtro);
    }
}
