/*
 * Answers given to one questionnaire in a booking: its code and a RespostaAgendamento array.
 */
namespace Agenda.Modelo.SolleVio
{
    public class QuestionarioAgendamento
    {
        public string codigo { get; set; }
        public RespostaAgendamento[] respostas { get; set; }
    }
}
