/*
 * Questionnaire item: code, question text, an obrigatoria flag, a display mode and the list of
 * possible answers, each a Resposta carrying a bloqueio flag.
 */
using System.Collections.Generic;

namespace Agenda.Modelo.SolleVio
{
    public class Questionario
    {
        public string codigo { get; set; }
        public string questao { get; set; }
        public bool obrigatoria { get; set; }
        public string modoExibicao { get; set; }
        public List<Resposta> respostas { get; set; }

    }
}
