/*
 * Opening hours for one day, with the day and the opening and closing times all held as strings.
 */
namespace Agenda.Modelo.SolleVio
{
    public class Expediente
    {
        public string dia { get; set; }

        public string horarioAbertura { get; set; }

        public string horarioFechamento { get; set; }
    }
}
