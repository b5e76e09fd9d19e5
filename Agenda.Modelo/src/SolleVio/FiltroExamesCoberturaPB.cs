/*
 * Coverage filter whose exames array holds ExameFiltro objects instead of plain strings.
 */
namespace Agenda.Modelo.SolleVio
{
    public class FiltroExamesCoberturaPB
    {
        public ExameFiltro[] exames { get; set; }

    }
}
