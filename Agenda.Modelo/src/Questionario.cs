/*
 * A question with its answer options, a bloqueio value and a display mode; each Resposta pairs a
 * code with its text.
 */
namespace Agenda.Modelo
{
    public class Questionario
    {
        public string codigo { get; set; }
        public string questao { get; set; }
        public bool bloqueio { get; set; }
        public string modoExibicao { get; set; }
        public Resposta[] respostas { get; set; }
    }

    public class Resposta
    {
        public string codigo { get; set; }
        public string resposta { get; set; }
    }
}
