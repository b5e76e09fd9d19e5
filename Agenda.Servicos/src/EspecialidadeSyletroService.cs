/*
 * Posts each CadastroEspecialidadeRequest in list order through one IntegracaoSmartClient, waiting
 * on every async call with .Result and ignoring its response; the first failing call throws and
 * ends the loop.
 */
using Agenda.Servicos.Interfaces;
using ServiceReference1;
using System.Collections.Generic;

namespace Agenda.Servicos
{
    public class EspecialidadeSyletroService : IEspecialidadeSyletroService
    {
        IntegracaoSmartClient Client;

        public EspecialidadeSyletroService()
        {
            Client = new IntegracaoSmartClient();
        }

        public void Enviar(List<CadastroEspecialidadeRequest> especialidades)
        {
            foreach (CadastroEspecialidadeRequest request in especialidades)
            {
                var response = Client.CadastroEspecialidadeAsync(request).Result;
            }
        }
    }
}
