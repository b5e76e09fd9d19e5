/*
 * Declares an interface with no members, so implementers need add no methods.
 */
using Agenda.Modelo;
using System.Collections.Generic;

namespace Agenda.Servicos.Interfaces
{
    public interface IPlanoServico
    {
    }
}
