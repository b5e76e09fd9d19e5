/*
 * Declares one parameterless, synchronous lookup returning EspecialidadeModel items as a List.
 */
using Agenda.Modelo;
using System.Collections.Generic;

namespace Agenda.Servicos.Interfaces
{
    public interface IEspecialidadeServico
    {
        List<EspecialidadeModel> Obter();
    }
}
