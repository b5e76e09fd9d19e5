/*
 * Wraps one exam code as an object; it is the element type of the exames arrays in both PB
 * filters.
 */
namespace Agenda.Modelo.SolleVio
{
    public class ExameFiltro
    {
        public string codigo { get; set; }
    }
}
