/*
 * Sends every CadastroMedicoRequest in turn through a single IntegracaoSmartClient, blocking on
 * each call via .Result and discarding responses; an exception from one call stops the rest.
 */
using Agenda.Servicos.Interfaces;
using ServiceReference1;
using System.Collections.Generic;

namespace Agenda.Servicos
{
    public class MedicoSyletroService : IMedicoSyletroService
    {
        IntegracaoSmartClient Client;

        public MedicoSyletroService()
        {
            Client = new IntegracaoSmartClient();
        }

        public void Enviar(List<CadastroMedicoRequest> medicos)
        {
            foreach (CadastroMedicoRequest request in medicos)
            {
                var response = Client.CadastroMedicoAsync(request).Result;
            }
        }
    }
}
