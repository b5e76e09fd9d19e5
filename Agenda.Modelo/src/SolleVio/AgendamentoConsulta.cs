/*
 * The @ prefix lets the property be named event, a C# keyword.
 */
namespace Agenda.Modelo.SolleVio
{
    public class AgendamentoConsulta
    {
        public string @event { get; set; }
        public Data data { get; set; }
    }
}
