/*
 * Sends a batch of CadastroConvenioRequest items in one void Enviar call.
 */
using ServiceReference1;
using System.Collections.Generic;

namespace Agenda.Servicos.Interfaces
{
    public interface IConvenioSyletroService
    {
        void Enviar(List<CadastroConvenioRequest> convenios);
    }
}
