/*
 * Status of one procedure: id, type, standard-table codes, status and message, all set at once by
 * the constructor.
 */
using System.Collections.Generic;

namespace Agenda.Modelo.SolleVio
{
    public class Procedimento
    {
        public string id { get; set; }
        public string tipo { get; set; }
        public List<string> codigosTabelaPadrao { get; set; }
        public string status { get; set; }
        public string mensagem { get; set; }

        /// <summary>
        /// The class declares no parameterless constructor, so code that builds one must pass all
        /// five values; the list reference is stored as given, without a copy.
        /// </summary>
        public Procedimento(string id, string tipo, List<string> codigosTabelaPadrao, string status, string mensagem)
        {
            this.id = id;
            this.tipo = tipo;
            this.codigosTabelaPadrao = codigosTabelaPadrao;
            this.status = status;
            this.mensagem = mensagem;
        }
    }

    
}
