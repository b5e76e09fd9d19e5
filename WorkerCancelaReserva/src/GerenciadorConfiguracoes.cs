/*
 * Loads appsettings.json from the process's current directory once, on first access, and shares it
 * as read-only configuration for the whole process.
 */
using Microsoft.Extensions.Configuration;
using System.IO;

namespace WorkerCancelaReserva
{
    public static class GerenciadorConfiguracoes
    {
        public static IConfiguration AppSetting { get; }
        static GerenciadorConfiguracoes()
        {
            AppSetting = new ConfigurationBuilder()
            .SetBasePath(Directory.GetCurrentDirectory())
           .AddJsonFile("appsettings.json")
           .Build();
        }
    }
}
