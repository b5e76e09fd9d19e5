/*
 * Loads appsettings.json once, in the static constructor, from the process's current working
 * directory, and shares it through AppSetting; the directory read is printed to the console.
 */
using Microsoft.Extensions.Configuration;
using System;
using System.IO;

namespace WorkerAgendamentoConsultaServices.Services
{
    public static class GerenciadorConfiguracoes
    {
        public static IConfiguration AppSetting { get; }
        static GerenciadorConfiguracoes()
        {
            // The JSON file is not optional, so if it is missing, Build throws and every later
            // access to this class fails.
            AppSetting = new ConfigurationBuilder()
                 .SetBasePath(Directory.GetCurrentDirectory())
                 .AddJsonFile("appsettings.json")
                 .Build();
            string path = Directory.GetCurrentDirectory();
            Console.WriteLine(" Leio o appsettings.json aqui: " + path);
        }

    }
}
