/*
 * Sends a batch of CadastroPacienteRequest items in one void Enviar call.
 */
using ServiceReference1;
using System.Collections.Generic;

namespace Agenda.Servicos.Interfaces
{
    public interface IPacienteSyletroService
    {
        void Enviar(List<CadastroPacienteRequest> pacientes);
    }
}
