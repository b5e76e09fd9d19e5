/*
 * Links an institution code to a url and a convenioParticular string.
 */
namespace Agenda.Modelo.SolleVio
{
    public class Servico
    {
        public string codigoInstituicao { get; set; }

        public string url { get; set; }

        public string convenioParticular { get; set; }
    }
}
