using Comum.Interfaces;
using Microsoft.AspNetCore.Http;

namespace Comum
{
    /// <summary>
    /// Base of the services that call a back-office user object; the token comes from the
    /// request's "token" header and the IP from its connection.
    /// </summary>
    public abstract class BaseServico : IBaseServico
    {
        public const string CabecalhoToken = "token";

        protected Interop _interop;

        protected BaseServico(IHttpContextAccessor httpContextAccessor, string objeto)
        {
            HttpContext contexto = httpContextAccessor.HttpContext;
            _interop = new Interop(objeto, contexto?.Request.Headers[CabecalhoToken].ToString(),
                contexto?.Connection.RemoteIpAddress?.ToString());
        }
    }
}
