/*
 * One plan: its code, its name and digitosCarteirinha, an int count of card digits.
 */
namespace Agenda.Modelo.SolleVio
{
    public class Plano
    {
        public string codigo { get; set; }
        public string nome { get; set; }
        public int digitosCarteirinha { get; set; }
    }
}
