using Microsoft.Extensions.Configuration;
using System.IO;
using System.ServiceModel;
using System.ServiceModel.Description;

namespace ServiceReference1
{
    public partial class IntegracaoSmartClient
    {
        /// <summary>
        /// Takes the service address from "Syletro:endereco" in the working directory's
        /// appsettings.json; without it the generated address stays.
        /// </summary>
        static partial void ConfigureEndpoint(ServiceEndpoint serviceEndpoint, ClientCredentials clientCredentials)
        {
            string endereco = new ConfigurationBuilder()
                .SetBasePath(Directory.GetCurrentDirectory())
                .AddJsonFile("appsettings.json", true)
                .Build()["Syletro:endereco"];
            if (!string.IsNullOrEmpty(endereco))
            {
                serviceEndpoint.Address = new EndpointAddress(endereco);
            }
        }
    }
}
