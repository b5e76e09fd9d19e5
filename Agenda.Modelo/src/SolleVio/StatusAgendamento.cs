/*
 * Booking status report: institution code, booking code, status and message, all set by the one
 * four-argument constructor.
 */
namespace Agenda.Modelo.SolleVio
{
    public class StatusAgendamento
    {

        public string codigoInstituicao { get; set; }

        public string codigoAgendamento { get; set; }

        public string status { get; set; }

        public string mensagem { get; set; }

        /// <summary>
        /// Arguments follow the field order, and the class has no parameterless constructor, so
        /// every instance is built with all four values.
        /// </summary>
        public StatusAgendamento(string codigoInstituicao, string codigoAgendamento, string status, string mensagem)
        {
            this.codigoInstituicao = codigoInstituicao;
            this.codigoAgendamento = codigoAgendamento;
            this.status = status;
            this.mensagem = mensagem;
        }
    }

}
