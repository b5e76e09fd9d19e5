/*
 * Sends a batch of CadastroSinonimoRequest items in one void Enviar call.
 */
using ServiceReference1;
using System.Collections.Generic;

namespace Agenda.Servicos.Interfaces
{
    public interface ISinonimoSyletroService
    {
        void Enviar(List<CadastroSinonimoRequest> sinonimos);
    }
}
