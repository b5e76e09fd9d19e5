/*
 * Loads appsettings.json from the process's current directory once, on first use of AppSetting; a
 * missing file makes that first access throw.
 */
using Microsoft.Extensions.Configuration;
using System.IO;

namespace Agenda.Servicos.Settings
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
