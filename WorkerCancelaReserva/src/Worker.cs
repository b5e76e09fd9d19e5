/*
 * Runs reservation cancellation on a fixed schedule inside the host. StartAsync reads the cycle
 * length from configuration and starts a timer. Each tick calls DoWork, which builds a service
 * with a synthetic request context, asks it to cancel reservations, and logs any failure.
 * StopAsync halts further ticks, and Dispose releases the timer.
 */
using Agenda.Servicos;
using Agenda.Servicos.Interfaces;
using Comum;
using Microsoft.AspNetCore.Http;
using Microsoft.Extensions.Hosting;
using Microsoft.Extensions.Logging;
using System;
using System.Net;
using System.Threading;
using System.Threading.Tasks;

namespace WorkerCancelaReserva
{
    public class Worker : IHostedService, IDisposable
    {
        private readonly ILogger<Worker> _logger;
        private Timer _timer;
        private ISolleVioServico solleVioServico;
        private int tempoCicloExecucao;


        public Worker(ILogger<Worker> logger)
        {
            this._logger = logger;
        }

        public Task StartAsync(CancellationToken stoppingToken)
        {
            _logger.LogInformation("Worker executando...");

            // Throws at startup if CancelaReserva:tempociclo is missing or not an integer. The
            // value is read as seconds.
            tempoCicloExecucao = int.Parse(GerenciadorConfiguracoes.AppSetting["CancelaReserva:tempociclo"]);
            // The first tick comes after 5 s, then one every tempociclo seconds; with 60, ticks
            // fall at 5 s, 65 s and 125 s.
            _timer = new Timer(DoWork, null, TimeSpan.FromSeconds(5), TimeSpan.FromSeconds(tempoCicloExecucao));

            return Task.CompletedTask;
        }

        private void DoWork(object state)
        {

            System.Console.WriteLine("DoWork Cancelando Reservas...");

            // The returned task is not awaited, so the next log line runs as soon as cancellation
            // has started.
            this.CancelarReserva();

            this._logger.LogInformation("DoWork Cancelando Reservas...");
        }

        private async Task CancelarReserva()
        {
            HttpContextAccessor httpContextAccessor = new HttpContextAccessor();
            // A fabricated request context with a loopback address gives SolleVioServico the
            // HttpContext it expects when no real request exists.
            httpContextAccessor.HttpContext = new DefaultHttpContext();
            httpContextAccessor.HttpContext.Connection.RemoteIpAddress = IPAddress.Parse("127.0.0.1");


            // Both catches log the error and swallow it, so one failed run does not stop later
            // ticks.
            try
            {
                solleVioServico = new SolleVioServico(httpContextAccessor);
                await solleVioServico.cancelarReserva();
            }
            catch (SmartExcecao ex)
            {
                System.Console.WriteLine("DoWork Cancelando Reservas Erro:" + ex);
                _logger.LogInformation("Falha ao cancelar reservas..." + ex);

            }
            catch (Exception ex)
            {
                System.Console.WriteLine("DoWork Cancelando Reservas Erro:" + ex);
                _logger.LogInformation("Falha ao cancelar reservas..." + ex);

            }

        }

        public Task StopAsync(CancellationToken stoppingToken)
        {
            _logger.LogInformation("Parando Worker ...");

            // Stops future ticks without disposing the timer; a tick that is already running
            // carries on.
            _timer?.Change(Timeout.Infinite, 0);

            return Task.CompletedTask;
        }

        public void Dispose()
        {
            _timer?.Dispose();
        }
    }
}
