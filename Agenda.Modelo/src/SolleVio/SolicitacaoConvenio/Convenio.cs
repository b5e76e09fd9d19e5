/*
 * Shape of a health plan in a plan request: identity, event type, two display flags and the
 * booking fields it requires.
 */
namespace Agenda.Modelo.SolleVio.SolicitacaoConvenio
{
    public class Convenio
    {
        public string codigoANS { get; set; }
        public string id { get; set; }
        public string nome { get; set; }
        public string tipoEvento { get; set; }
        public bool exibeMarketplace { get; set; }
        public bool exibeAutoagendamento { get; set; }
        /// <summary>
        /// Holds which booking fields this plan requires; as a reference type it stays null unless
        /// set.
        /// </summary>
        public ObrigatoriedadeAgendamento obrigatoriedadeAgendamento { get; set; }
    }
}
