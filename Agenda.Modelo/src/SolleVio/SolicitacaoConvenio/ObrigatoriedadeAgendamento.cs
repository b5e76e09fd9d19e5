/*
 * Two flags telling whether card number and plan must be supplied when booking.
 */
namespace Agenda.Modelo.SolleVio.SolicitacaoConvenio
{
    public class ObrigatoriedadeAgendamento
    {
        public bool numeroCarteirinha { get; set; }
        public bool plano { get; set; }
    }
}
