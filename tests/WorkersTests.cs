/*
 * Each test builds one worker's real host, starts it, waits until its effect can be seen and stops
 * it before asserting. The reservation-cancel worker is checked by its console text, and the
 * appointment worker by the AgendamentoConsulta queue it drains and the SolleVio requests recorded
 * by Servidores.
 */
using Microsoft.Extensions.Hosting;
using RabbitMQ.Client;
using System.Linq;
using System.Text;
using Xunit;

namespace Agenda.Tests
{
    /// <summary>
    /// Both workers through their real hosts, against the back-office stand-in, RabbitMQ and the
    /// SolleVio stand-in.
    /// </summary>
    public class WorkersTests
    {
        /// <summary>
        /// xUnit creates a new instance for each test, so this setup runs before every test.
        /// </summary>
        public WorkersTests()
        {
            _ = Contexto.Criar();
            Servidores.IniciarSolleVio();
        }

        [Fact]
        public void CancelaReservaChamaOBackOfficeNoPrimeiroCiclo()
        {
            using var captura = new CapturaConsole();
            using IHost host = WorkerCancelaReserva.Program.CreateHostBuilder(new string[0]).Build();

            host.StartAsync().Wait();
            // Only the console text shows that the back-office call was made, and on failure it
            // becomes the assertion message.
            bool chamou = Contexto.Esperar(() => captura.Texto.Contains("uof_ws_agendamento.CancelaReservaSemAgendamento("));
            host.StopAsync().Wait();

            Assert.True(chamou, captura.Texto);
        }

        [Fact]
        public void AgendamentoConsultaConfirmaOuCancelaNaSolleVio()
        {
            using (IModel canal = Servidores.CanalRabbit())
            {
                canal.QueueDeclare("AgendamentoConsulta", true, false, false, null);
                // Purging first stops older messages from adding requests that would break the
                // Single checks below.
                canal.QueuePurge("AgendamentoConsulta");
                // A truncated JSON message and, next, one without data are queued ahead of the
                // valid ones.
                canal.BasicPublish("", "AgendamentoConsulta", null, Encoding.UTF8.GetBytes("{\"event\":\"appointment.created\""));
                canal.BasicPublish("", "AgendamentoConsulta", null, Encoding.UTF8.GetBytes("{\"event\":\"appointment.created\"}"));
                // Location 12 is expected to lead to a confirm request and 999 to a cancel
                // request.
                foreach (string local in new[] { "12", "999" })
                {
                    string mensagem = "{\"event\":\"appointment.created\",\"data\":{\"id\":\"ag-w" + local + "\",\"protocol\":\"P-" + local + "\",\"location_id\":\"" + local
                        + "\",\"patient\":{\"name\":\"MARIA SILVA\",\"gender\":\"female\",\"phone\":\"11 98888 7777\",\"cpf\":\"529.982.247-25\"}}}";
                    canal.BasicPublish("", "AgendamentoConsulta", null, Encoding.UTF8.GetBytes(mensagem));
                }
            }
            using IHost host = WorkerAgendamentoConsultaServices.Program.CreateHostBuilder(new string[0]).Build();

            host.StartAsync().Wait();
            bool confirmou = Contexto.Esperar(() => Servidores.Recebidos("ag-w12/confirm").Any() && Servidores.Recebidos("ag-w999/cancel").Any());
            host.StopAsync().Wait();

            Assert.True(confirmou);
            using (IModel canal = Servidores.CanalRabbit())
            {
                // The queue must be empty, so the two malformed messages also have to be consumed.
                Assert.Null(Servidores.RetirarDaFila(canal, "AgendamentoConsulta"));
            }
            // Single also fails if the same confirmation was sent twice.
            Assert.Contains("\"extended_status\":\"CONFIRMED\"", Servidores.Recebidos("ag-w12/confirm").Single());
            Assert.Contains("\"cancelation_option_id\":\"c-5\"", Servidores.Recebidos("ag-w999/cancel").Single());
        }
    }
}
