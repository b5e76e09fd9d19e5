/*
 * Sends each CadastroPacienteRequest in list order through one IntegracaoSmartClient, blocking on
 * every async call with .Result and dropping the response; a failing call throws and leaves later
 * requests unsent.
 */
using Agenda.Servicos.Interfaces;
using ServiceReference1;
using System.Collections.Generic;

namespace Agenda.Servicos
{
    public class PacienteSyletroService : IPacienteSyletroService
    {
        IntegracaoSmartClient Client;

        public PacienteSyletroService()
        {
            Client = new IntegracaoSmartClient();
        }

        public void Enviar(List<CadastroPacienteRequest> pacientes)
        {
            foreach (CadastroPacienteRequest request in pacientes)
            {
                var response = Client.CadastroPacienteAsync(request).Result;
            }
        }
    }
}
