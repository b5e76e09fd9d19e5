/*
 * Possible answer to a questionnaire item: a code, the answer text and a bloqueio flag.
 */
namespace Agenda.Modelo.SolleVio
{
    public class Resposta
    {
        public string codigo { get; set; }
        public string resposta { get; set; }
        public bool bloqueio { get; set; }
    }
}
