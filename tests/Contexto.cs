using Microsoft.AspNetCore.Http;
using System.Net;
using System.Runtime.CompilerServices;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Agenda.Tests
{
    /// <summary>
    /// Request context as the programs give it to the services: the session token header and the
    /// client's IP. Naming the stand-in's type loads it, so MwComPlus finds its ProgId.
    /// </summary>
    public static class Contexto
    {
        public const string Token = "3f2a9c1b7d4e4a0c9e51b2d6a8f0c3e7";

        public static IHttpContextAccessor Criar()
        {
            RuntimeHelpers.RunClassConstructor(typeof(ComponenteInvoke).TypeHandle);
            var accessor = new HttpContextAccessor { HttpContext = new DefaultHttpContext() };
            accessor.HttpContext.Request.Headers["token"] = Token;
            accessor.HttpContext.Connection.RemoteIpAddress = IPAddress.Parse("127.0.0.1");
            return accessor;
        }
    }
}
