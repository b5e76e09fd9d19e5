using Agenda.Servicos.Interfaces;
using ServiceReference1;
using System.Collections.Generic;

namespace Agenda.Servicos
{
    /// <summary>
    /// Sends unit registrations to the partner integration one request at a time.
    /// </summary>
    public class UnidadeSyletroService : IUnidadeSyletroService
    {
        private IntegracaoSmartClient Client;

        public UnidadeSyletroService()
        {
            Client = new IntegracaoSmartClient();
        }

        public void Enviar(List<CadastroUnidadeRequest> unidades)
        {
            foreach (var unidade in unidades)
            {
                // Blocks on each call; the first failure stops the loop and the reply is ignored.
                var retorno = Client.CadastroUnidadeAsync(unidade).Result;
            }
        }
    }
}
