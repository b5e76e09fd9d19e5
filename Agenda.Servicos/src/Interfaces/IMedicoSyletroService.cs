/*
 * Sends a batch of CadastroMedicoRequest items in one void Enviar call.
 */
using ServiceReference1;
using System.Collections.Generic;

namespace Agenda.Servicos.Interfaces
{
    public interface IMedicoSyletroService
    {
        void Enviar(List<CadastroMedicoRequest> medicos);
    }
}
