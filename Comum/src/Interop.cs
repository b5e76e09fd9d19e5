using Microsoft.Extensions.Configuration;
using MwComPlus;
using Newtonsoft.Json;
using System.Collections.Generic;
using System.IO;

namespace Comum
{
    /// <summary>
    /// Calls a method of one back-office user object through MwComPlus.Invoke. Inputs staged with
    /// Add go with the next InvokePB, together with the method name, the session token and the
    /// client's IP; Get reads the outputs of the last call.
    /// </summary>
    public class Interop
    {
        private static readonly IConfiguration configuracao = new ConfigurationBuilder()
            .SetBasePath(Directory.GetCurrentDirectory())
            .AddJsonFile("appsettings.json", true)
            .Build();

        private readonly string objeto;
        private readonly string ip;
        private Dictionary<string, object> entradas = new Dictionary<string, object>();
        private Invoke ultimaChamada;

        public Interop(string objeto, string token, string ip)
        {
            this.objeto = objeto;
            this.Token = token;
            this.ip = ip;
            this.ValidarErro = true;
        }

        /// <summary>
        /// Session token of the request, sent with every call.
        /// </summary>
        public string Token { get; private set; }

        /// <summary>
        /// When true, a non-empty "erro" output raises SmartExcecao with "codErro" as its code.
        /// </summary>
        public bool ValidarErro { get; set; }

        public void Add(string chave, object valor)
        {
            entradas[chave] = valor;
        }

        public string Get(string chave)
        {
            return ultimaChamada == null ? "" : ultimaChamada.Get(chave);
        }

        public void InvokePB(string metodo)
        {
            InvokePB(metodo, null, false);
        }

        /// <summary>
        /// Runs the method; with enviarJson the object goes as JSON under the "json" input.
        /// </summary>
        public void InvokePB(string metodo, object objetoJson, bool enviarJson)
        {
            string componente = configuracao["PowerBuilder:componente"];
            Invoke chamada = string.IsNullOrEmpty(componente)
                ? new Invoke(objeto, configuracao["PowerBuilder:biblioteca"])
                : new Invoke(objeto, configuracao["PowerBuilder:biblioteca"], componente);
            chamada.Add("metodo", metodo);
            chamada.Add("token", Token ?? "");
            chamada.Add("ip", ip ?? "");
            if (enviarJson && objetoJson != null)
            {
                chamada.Add("json", JsonConvert.SerializeObject(objetoJson));
            }
            chamada.Add(entradas);
            entradas = new Dictionary<string, object>();
            chamada.Execute();
            ultimaChamada = chamada;

            string erro = Get("erro");
            if (ValidarErro && !string.IsNullOrEmpty(erro))
            {
                throw new SmartExcecao(Get("codErro"), erro);
            }
        }
    }
}
