/*
 * Convenio and plano ids as sent in a patient's convenio property.
 */
namespace Agenda.Modelo
{
    public class ConvenioAgendamento
    {
        public string convenioId { get; set; }
        public string planoId { get; set; }
    }
}
