/*
 * Sends a list of CadastroEspecialidadeRequest items through one void Enviar call, returning no
 * result.
 */
using ServiceReference1;
using System.Collections.Generic;

namespace Agenda.Servicos.Interfaces
{
    public interface IEspecialidadeSyletroService
    {
        void Enviar(List<CadastroEspecialidadeRequest> especialidades);
    }
}
