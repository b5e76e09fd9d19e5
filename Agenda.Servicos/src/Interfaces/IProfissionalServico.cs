/*
 * Lists ProfissionalModel items through four lookups, each taking its own filter type.
 */
using Agenda.Modelo;
using System.Collections.Generic;

namespace Agenda.Servicos.Interfaces
{
    public interface IProfissionalServico {
        List<ProfissionalModel> obter(ProfissionalFiltro filtro);
        /// <summary>
        /// All executante variants return ProfissionalModel lists; only the filter class they
        /// accept differs.
        /// </summary>
        List<ProfissionalModel> obterExecutante(ProfissionalExecutanteFiltro filtro);
        List<ProfissionalModel> obterExecutanteEspecialidade(ProfissionalExecutanteEspecialidadeFiltro filtro);
        List<ProfissionalModel> obterExecutanteConvenio(ProfissionalExecutanteConvenioFiltro filtro);
    }
}
