using System;

namespace Comum
{
    /// <summary>
    /// Marks controllers and actions that need the session token in the "token" header; the
    /// global FiltroAutorizacaoVelvibex enforces it.
    /// </summary>
    [AttributeUsage(AttributeTargets.Class | AttributeTargets.Method)]
    public class AutorizacaoVelvibexAttribute : Attribute
    {
    }
}
