/*
 * Sends a batch of CadastroUnidadeRequest items in one void Enviar call.
 */
using ServiceReference1;
using System.Collections.Generic;

namespace Agenda.Servicos.Interfaces
{
    public interface IUnidadeSyletroService
    {
        void Enviar(List<CadastroUnidadeRequest> unidades);
    }
}
