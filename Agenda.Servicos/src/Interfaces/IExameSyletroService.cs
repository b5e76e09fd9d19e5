/*
 * Sends a batch of CadastroExameRequest items in one void Enviar call.
 */
using ServiceReference1;
using System.Collections.Generic;

namespace Agenda.Servicos.Interfaces
{
    public interface IExameSyletroService
    {
        void Enviar(List<CadastroExameRequest> exames);
    }
}
