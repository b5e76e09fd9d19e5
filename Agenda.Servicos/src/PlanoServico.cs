/*
 * Has no state or methods; the constructor accepts an IHttpContextAccessor and discards it.
 */
using Agenda.Modelo;
using Agenda.Servicos.Interfaces;
using Microsoft.AspNetCore.Http;

namespace Agenda.Servicos
{
    public class PlanoServico : IPlanoServico
    {
        public PlanoServico(IHttpContextAccessor httpContextAccessor)
        {
        }
    }
}
