/*
 * Answer chosen in a booking questionnaire, given as a code and the answer text.
 */
namespace Agenda.Modelo.SolleVio
{
    public class RespostaAgendamento
    {
       
            public string codigo { get; set; }
            public string resposta { get; set; }
        
    }
}
