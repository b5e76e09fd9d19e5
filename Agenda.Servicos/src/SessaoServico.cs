/*
 * Ends the current session by passing the token of the inherited _interop object to the base
 * class's Finalizar(string).
 */
using Agenda.Servicos.Interfaces;
using Comum;
using Microsoft.AspNetCore.Http;

namespace Agenda.Servicos
{
    public class SessaoServico : BaseSessaoServico, ISessaoServico
    {
        public SessaoServico(IHttpContextAccessor httpContextAccessor)
            : base(httpContextAccessor)
        { }

        public void Finalizar()
        {
            Finalizar(_interop.Token);
        }
    }
}
