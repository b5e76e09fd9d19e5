/*
 * Sends synonym registrations one by one through a generated service client and discards each
 * reply.
 */
using Agenda.Servicos.Interfaces;
using Comum;
using ServiceReference1;
using System.Collections.Generic;

namespace Agenda.Servicos
{
    public class SinonimoSyletroService : ISinonimoSyletroService
    {
        private IntegracaoSmartClient Client;

        public SinonimoSyletroService()
        {
            Client = new IntegracaoSmartClient();
        }

        public void Enviar(List<CadastroSinonimoRequest> sinonimos)
        {
            foreach (var sinonimo in sinonimos)
            {
                // .Result blocks until each reply arrives, so the calls run in sequence. A failure
                // throws AggregateException and stops the loop, with earlier items already sent.
                var retorno = Client.CadastroSinonimoAsync(sinonimo).Result;
            }
        }
    }
}
