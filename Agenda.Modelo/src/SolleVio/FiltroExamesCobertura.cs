/*
 * Coverage filter that takes exams as a plain string array; the PB variant wraps each one in an
 * ExameFiltro.
 */
namespace Agenda.Modelo.SolleVio
{
    public class FiltroExamesCobertura
    {
        public string[] exames { get; set; }

    }
}
