/*
 * Session contract: open by login, renew by renewal token, end by token.
 */
using Comum.Modelo;

namespace Comum.Interfaces
{
    public interface IBaseSessaoServico
    {
        SessaoModel Autenticar(LoginModel login);

        SessaoModel Renovar(string tokenRenovacao);

        void Finalizar(string token);
    }
}
