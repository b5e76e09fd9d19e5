/*
 * Runs as a hosted background service that books consultations taken from the durable RabbitMQ
 * queue "AgendamentoConsulta" on localhost. ExecuteAsync opens the connection and channel with
 * credentials from GerenciadorConfiguracoes, waits five seconds, then DoWork declares the queue
 * and subscribes a consumer with manual acknowledgement. Each message is read as UTF-8 JSON into
 * an AgendamentoConsulta and handed to a new SolleVioServico, and a "sucesso" or "erro" status is
 * reported before the message is acknowledged. The static connection and channel are shared by the
 * message handler and StopAsync.
 */
using Agenda.Modelo.SolleVio;
using Agenda.Servicos;
using Agenda.Servicos.Interfaces;
using Comum;
using Microsoft.AspNetCore.Http;
using Microsoft.Extensions.Hosting;
using Newtonsoft.Json;
using RabbitMQ.Client;
using RabbitMQ.Client.Events;
using System;
using System.Net;
using System.Text;
using System.Threading;
using System.Threading.Tasks;

namespace WorkerAgendamentoConsultaServices.Services
{
    public class WorkerAgendamentoConsulta : BackgroundService
    {
        /// <summary>
        /// Static, so every instance shares one connection; ExecuteAsync must set them before the
        /// handler or StopAsync use them.
        /// </summary>
        private static ConnectionFactory factory = null;
        private static IConnection connection = null;
        private static IModel channel = null;
        /// <summary>
        /// Overwritten with the raw text of each delivery.
        /// </summary>
        private string agendamentoObtidoFila;
        private ISolleVioServico solleVioServico;

        /// <summary>
        /// The channel must exist before DoWork runs; a cancellation during the delay throws out of
        /// Task.Delay and no consumer is registered.
        /// </summary>
        protected override async Task ExecuteAsync(CancellationToken stoppingToken)
        {
            factory = new ConnectionFactory()
            {
                HostName = "localhost"
            };
            factory.UserName = GerenciadorConfiguracoes.AppSetting["RabbitMQ:user"];
            factory.Password = GerenciadorConfiguracoes.AppSetting["RabbitMQ:pass"];
            // Lets the client reconnect and restore its consumers after a broken connection.
            factory.AutomaticRecoveryEnabled = true;
            connection = factory.CreateConnection();
            channel = connection.CreateModel();
            await Task.Delay(TimeSpan.FromSeconds(5), stoppingToken);
            DoWork();
        }

        private void DoWork()
        {
            Console.WriteLine("DoWork...");
            // AgendarConsulta has no await of its own and returns once BasicConsume has registered
            // the consumer, so this does not block while messages are processed.
            this.AgendarConsulta().GetAwaiter().GetResult();
        }

        private async Task AgendarConsulta()
        {
            channel.QueueDeclare(queue: "AgendamentoConsulta",
                               durable: true,
                               exclusive: false,
                               autoDelete: false,
                               arguments: null);

            var consumer = new EventingBasicConsumer(channel);
            // The async lambda is bound to a void event, so the client does not wait for the
            // awaited booking call before returning from the handler.
            consumer.Received += async (model, ea) =>
            {
                byte[] dados = ea.Body.ToArray();
                agendamentoObtidoFila = Encoding.UTF8.GetString(dados);
                // An empty body does nothing, not even an ack, so that delivery stays
                // unacknowledged on this channel.
                if (!string.IsNullOrEmpty(agendamentoObtidoFila))
                {
                    AgendamentoConsulta agdConsulta;
                    try
                    {
                        agdConsulta = JsonConvert.DeserializeObject<AgendamentoConsulta>(agendamentoObtidoFila);
                        // A body whose data is null also throws here and is handled by the catch
                        // below.
                        Console.WriteLine("Agendamento de Consulta Encontrado: " + agdConsulta.data.id);
                    }
                    catch (Exception ex)
                    {
                        // A message that is not a booking can't be reported; it is acknowledged
                        // and dropped.
                        channel.BasicAck(ea.DeliveryTag, false);
                        Console.WriteLine(" [*] Erro {0}.", agendamentoObtidoFila + " : " + ex.Message);
                        return;
                    }
                    // Gives SolleVioServico an HTTP context whose remote address is loopback.
                    HttpContextAccessor httpContextAccessor = new HttpContextAccessor()
                    {
                        HttpContext = new DefaultHttpContext()
                    };
                    httpContextAccessor.HttpContext.Connection.RemoteIpAddress = IPAddress.Parse("127.0.0.1");

                    try
                    {
                        // A new service is made for each message and kept in the field that the
                        // catch blocks use.
                        solleVioServico = new SolleVioServico(httpContextAccessor);
                        Console.WriteLine("Agendamento Consulta protocolo: " + agdConsulta.data.protocol.ToString());
                        await solleVioServico.agendarConsulta(agdConsulta);
                        solleVioServico.enviarStatusAgendamentoConsulta("sucesso", agdConsulta.data.location_id, "",agdConsulta.data.id, "Agendamento de Consulta: " + agdConsulta.data.patient.name + "Realizado com sucesso.");
                        // Ack comes after the success report, so a throw before it is acknowledged
                        // once, by the catch blocks.
                        channel.BasicAck(ea.DeliveryTag, false);
                        Console.WriteLine("Agendamento Consulta Realizado com sucesso: " + agdConsulta.data.id);
                    }
                    catch (SmartExcecao smartExcep)
                    {
                        // Both catches report the exception message as an "erro" status and ack,
                        // so a failed booking is not redelivered.
                        solleVioServico.enviarStatusAgendamentoConsulta("erro", agdConsulta.data.location_id, "", agdConsulta.data.id, smartExcep.Message);
                        channel.BasicAck(ea.DeliveryTag, false);
                        Console.WriteLine(" [*] Erro {0}.", agdConsulta.data.id + " : " + smartExcep.Message);
                    }
                    catch (Exception ex)
                    {
                        solleVioServico.enviarStatusAgendamentoConsulta("erro", agdConsulta.data.location_id, "", agdConsulta.data.id, ex.Message);
                        channel.BasicAck(ea.DeliveryTag, false);
                        Console.WriteLine(" [*] Erro {0}.", agdConsulta.data.id + " : " + ex.Message);
                    }
                }
            };
            // autoAck is false: a message leaves the queue only through the BasicAck calls in the
            // handler.
            channel.BasicConsume(queue: "AgendamentoConsulta", false, consumer);
        }


        public override Task StopAsync(CancellationToken cancellationToken)
        {
            Console.WriteLine("Processo finalizado WorkerAgendamentoConsulta");
            // Closing the connection closes its channel too.
            if (connection != null && connection.IsOpen)
            {
                connection.Close();
            }
            // The base call cancels the token passed to ExecuteAsync.
            return base.StopAsync(cancellationToken);
        }
    }
}
