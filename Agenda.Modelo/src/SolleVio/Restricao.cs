/*
 * Restriction defined by a numeric range from valorInicial to valorFinal, plus a restriction text,
 * a type and a description.
 */
namespace Agenda.Modelo.SolleVio
{
    public class Restricao
    {

        public double valorInicial { get; set; }

        public double valorFinal { get; set; }

        public string restricao { get; set; }

        public string tipo { get; set; }

        public string descricao { get; set; }

    }
}
