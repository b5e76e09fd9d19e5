using Microsoft.AspNetCore.Builder;
using RabbitMQ.Client;
using System.IO;
using System.Linq;
using System.Net.Http;
using System.Text;
using System.Text.Json;

namespace Agenda.Tests
{
    /// <summary>
    /// Starts the SolleVio/Syletro stand-in on 127.0.0.1:5100 (where the back-office data points)
    /// unless one already answers there, and reads back what it received and what is queued.
    /// </summary>
    public static class Servidores
    {
        private static readonly HttpClient cliente = new HttpClient();
        private static WebApplication servidor;

        public static void IniciarSolleVio()
        {
            Directory.CreateDirectory("c:/smart/temp");
            Directory.CreateDirectory(@"c:\smart\temp\");
            lock (cliente)
            {
                if (servidor == null && !Responde())
                {
                    servidor = ServidorSolleVio.Criar(new[] { "--urls", "http://127.0.0.1:5100" });
                    servidor.StartAsync().Wait();
                }
            }
        }

        /// <summary>
        /// Contents the stand-in kept for one subject (a topic, an appointment action or a SOAP
        /// operation), oldest first.
        /// </summary>
        public static string[] Recebidos(string assunto)
        {
            string json = cliente.GetStringAsync("http://127.0.0.1:5100/recebidos").Result;
            return JsonDocument.Parse(json).RootElement.EnumerateArray()
                .Where(e => e.GetProperty("assunto").GetString() == assunto)
                .Select(e => e.GetProperty("conteudo").GetString()).ToArray();
        }

        public static IModel CanalRabbit()
        {
            var fabrica = new ConnectionFactory { HostName = "localhost", UserName = "guest", Password = "guest" };
            return fabrica.CreateConnection().CreateModel();
        }

        /// <summary>
        /// Takes the next message of the queue, or null when it is empty.
        /// </summary>
        public static string RetirarDaFila(IModel canal, string fila)
        {
            BasicGetResult resultado = canal.BasicGet(fila, true);
            return resultado == null ? null : Encoding.UTF8.GetString(resultado.Body.ToArray());
        }

        private static bool Responde()
        {
            try
            {
                return cliente.GetAsync("http://127.0.0.1:5100/recebidos").Result.IsSuccessStatusCode;
            }
            catch (System.AggregateException)
            {
                return false;
            }
        }
    }
}
