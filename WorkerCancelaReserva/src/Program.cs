/*
 * Starts a generic host whose only registered hosted service is Worker, and blocks in Main until
 * the host shuts down.
 */
using Agenda.Servicos;
using Agenda.Servicos.Interfaces;
using Microsoft.AspNetCore.Http;
using Microsoft.Extensions.Configuration;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Hosting;

namespace WorkerCancelaReserva
{
    public class Program
    {
        public static void Main(string[] args)
        {
            CreateHostBuilder(args ).Build().Run();
        }

        public static IHostBuilder CreateHostBuilder(string[] args ) =>
            Host.CreateDefaultBuilder(args)
               
              .UseWindowsService()// Only when this is hosted as a windows service.
                .ConfigureServices((hostContext, services) =>
                {
                    // Registering Worker as a hosted service makes the host call StartAsync at
                    // startup and StopAsync on shutdown.
                    services.AddHostedService<Worker>();
                });
    }
}
