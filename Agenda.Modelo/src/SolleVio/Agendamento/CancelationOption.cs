/*
 * Data holder pairing a cancellation option's id with its display name, both kept as strings.
 */
namespace Agenda.Modelo.SolleVio.Agendamento
{
    public class CancelationOption
    {
        public string id { get; set; }
        public string name { get; set; }
    }
}
