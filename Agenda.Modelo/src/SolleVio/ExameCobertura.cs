/*
 * Coverage result for one exam id: a coberto flag and a restricao string.
 */
namespace Agenda.Modelo.SolleVio
{
    public class ExameCobertura
    {

        public string id { get; set; }

        public bool coberto { get; set; }

        public string restricao { get; set; }


    }
}
