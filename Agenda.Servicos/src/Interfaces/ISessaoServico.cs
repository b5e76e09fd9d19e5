/*
 * Extends the shared base session and service contracts with a Finalizar operation.
 */
using Comum.Interfaces;

namespace Agenda.Servicos.Interfaces
{
    public interface ISessaoServico : IBaseSessaoServico, IBaseServico
    {
        void Finalizar();
    }
}
