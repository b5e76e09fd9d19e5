/*
 * Adds to IBaseServico creating a Usuario and activating one by id, email and a data string.
 */
using Agenda.Modelo;
using Comum.Interfaces;

namespace Agenda.Servicos.Interfaces
{
    public interface IUsuarioServico : IBaseServico
    {
        void CriarUsuario(Usuario usuario);

        void AtivarUsuario(long id, string email, string data);
    }
}
