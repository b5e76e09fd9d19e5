using Microsoft.AspNetCore.Http;
using System;
using System.IO;
using System.Net;
using System.Net.Http;
using System.Runtime.CompilerServices;
using System.Text;
using System.Threading;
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

        public static (HttpStatusCode, string) Chamar(HttpClient cliente, string metodo, string url, string corpo = null, bool comToken = true)
        {
            var pedido = new HttpRequestMessage(new HttpMethod(metodo), url);
            if (comToken)
            {
                pedido.Headers.Add("token", Token);
            }
            if (corpo != null)
            {
                pedido.Content = new StringContent(corpo, Encoding.UTF8, "application/json");
            }
            HttpResponseMessage resposta = cliente.SendAsync(pedido).Result;
            return (resposta.StatusCode, resposta.Content.ReadAsStringAsync().Result);
        }

        /// <summary>
        /// Waits up to 20 seconds for work that the code leaves running in the background.
        /// </summary>
        public static bool Esperar(Func<bool> condicao)
        {
            for (int i = 0; i < 80 && !condicao(); i++)
            {
                Thread.Sleep(250);
            }
            return condicao();
        }
    }

    /// <summary>
    /// Keeps what is printed while it lives: the stand-in prints each back-office call.
    /// </summary>
    public sealed class CapturaConsole : IDisposable
    {
        private readonly TextWriter original = Console.Out;
        private readonly StringWriter texto = new StringWriter();

        public CapturaConsole()
        {
            Console.SetOut(TextWriter.Synchronized(texto));
        }

        public string Texto => texto.ToString();

        public void Dispose()
        {
            Console.SetOut(original);
        }
    }
}
