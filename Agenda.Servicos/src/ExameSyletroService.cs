/*
 * Sends every CadastroExameRequest in turn through a single IntegracaoSmartClient, blocking on
 * each call via .Result and discarding responses; an exception from one call stops the rest.
 */
using Agenda.Servicos.Interfaces;
using ServiceReference1;
using System.Collections.Generic;

namespace Agenda.Servicos
{
    public class ExameSyletroService : IExameSyletroService
    {
        IntegracaoSmartClient Client;

        public ExameSyletroService()
        {
            Client = new IntegracaoSmartClient();
        }

        public void Enviar(List<CadastroExameRequest> exames)
        {
            foreach (CadastroExameRequest request in exames)
            {
                var response = Client.CadastroExameAsync(request).Result;
            }
        }
    }
}
