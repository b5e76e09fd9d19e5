/*
 * Sends a batch of CadastroPlanoRequest items in one void Enviar call.
 */
using ServiceReference1;
using System.Collections.Generic;

namespace Agenda.Servicos.Interfaces
{
    public interface IPlanoSyletroService
    {
        void Enviar(List<CadastroPlanoRequest> planos);
    }
}
