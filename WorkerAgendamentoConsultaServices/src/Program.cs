/*
 * Hosts the consultation booking worker. The default host is built with WorkerAgendamentoConsulta
 * as its hosted service and runs until shutdown. UseWindowsService takes effect only when the
 * process runs as a Windows service, so it also runs as a console program.
 */
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Hosting;
using WorkerAgendamentoConsultaServices.Services;

namespace WorkerAgendamentoConsultaServices
{
    public class Program
    {
        public static void Main(string[] args)
        {
            CreateHostBuilder(args).Build().Run();
        }

        /// <summary>
        /// Builds the host; the single hosted service is the queue consumer.
        /// </summary>
        public static IHostBuilder CreateHostBuilder(string[] args) =>
            Host.CreateDefaultBuilder(args)
                .UseWindowsService()
                .ConfigureServices((hostContext, services) =>
                {
                    // Started by the host on Run and stopped on shutdown.
                    services.AddHostedService<WorkerAgendamentoConsulta>();
                });
    }
}
