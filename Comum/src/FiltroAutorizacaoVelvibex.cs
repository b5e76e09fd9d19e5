using Microsoft.AspNetCore.Mvc;
using Microsoft.AspNetCore.Mvc.Filters;
using System.Linq;

namespace Comum
{
    /// <summary>
    /// Answers 401 to a request for an action under AutorizacaoVelvibexAttribute that carries no
    /// session token.
    /// </summary>
    public class FiltroAutorizacaoVelvibex : IAuthorizationFilter
    {
        public void OnAuthorization(AuthorizationFilterContext context)
        {
            bool exigeToken = context.ActionDescriptor.EndpointMetadata.OfType<AutorizacaoVelvibexAttribute>().Any();
            if (exigeToken && string.IsNullOrWhiteSpace(context.HttpContext.Request.Headers[BaseServico.CabecalhoToken]))
            {
                context.Result = new UnauthorizedObjectResult("Token de sessão não informado.");
            }
        }
    }
}
