/*
 * Sends each CadastroConvenioRequest through one IntegracaoSmartClient in list order, blocking on
 * every async call with .Result and discarding the response; a failed call throws and stops the
 * remaining sends.
 */
using Agenda.Servicos.Interfaces;
using ServiceReference1;
using System.Collections.Generic;

namespace Agenda.Servicos
{
    public class ConvenioSyletroService : IConvenioSyletroService
    {
        IntegracaoSmartClient Client;

        public ConvenioSyletroService()
        {
            Client = new IntegracaoSmartClient();
        }

        public void Enviar(List<CadastroConvenioRequest> convenios)
        {
            foreach (CadastroConvenioRequest request in convenios)
            {
                var response = Client.CadastroConvenioAsync(request).Result;
            }
        }
    }
}
