/*
 * Session services on the back-office user object. Each public method stages its inputs on the
 * shared Interop and runs one back-office method. Autenticar and Renovar then read the new session
 * from that same call's outputs.
 */
using Comum.Interfaces;
using Comum.Modelo;
using Microsoft.AspNetCore.Http;

namespace Comum
{
    /// <summary>
    /// Opens, renews and ends back-office sessions through the user object "uof_ws_sessao".
    /// </summary>
    public abstract class BaseSessaoServico : BaseServico, IBaseSessaoServico
    {
        protected BaseSessaoServico(IHttpContextAccessor httpContextAccessor)
            : base(httpContextAccessor, "uof_ws_sessao")
        { }

        public SessaoModel Autenticar(LoginModel login)
        {
            _interop.Add("usuario", login.Usuario);
            _interop.Add("senha", login.Senha);
            // Throws SmartExcecao when the call returns a non-empty erro, so LerSessao runs only
            // after a successful call.
            _interop.InvokePB("Autenticar");
            return LerSessao();
        }

        public SessaoModel Renovar(string tokenRenovacao)
        {
            _interop.Add("tokenRenovacao", tokenRenovacao);
            _interop.InvokePB("Renovar");
            return LerSessao();
        }

        public void Finalizar(string token)
        {
            _interop.Add("tokenSessao", token);
            _interop.InvokePB("Finalizar");
        }

        /// <summary>
        /// Must run right after InvokePB, because Get reads only the outputs of the most recent
        /// call.
        /// </summary>
        private SessaoModel LerSessao()
        {
            return new SessaoModel
            {
                Token = _interop.Get("token"),
                TokenRenovacao = _interop.Get("tokenRenovacao"),
                Expiracao = _interop.Get("expiracao")
            };
        }
    }
}
