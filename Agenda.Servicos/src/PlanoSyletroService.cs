/*
 * Sends each CadastroPlanoRequest in turn through one IntegracaoSmartClient, blocking via .Result
 * and discarding responses; an exception from any call stops the remaining sends.
 */
using Agenda.Servicos.Interfaces;
using ServiceReference1;
using System.Collections.Generic;

namespace Agenda.Servicos
{
    public class PlanoSyletroService : IPlanoSyletroService
    {
        IntegracaoSmartClient Client;

        public PlanoSyletroService()
        {
            Client = new IntegracaoSmartClient();
        }

        public void Enviar(List<CadastroPlanoRequest> planos)
        {
            foreach (CadastroPlanoRequest request in planos)
            {
                var response = Client.CadastroPlanoAsync(request).Result;
            }
        }
    }
}
