/*
 * Scheduling-side shape of a health plan, holding its ANS code, plan code, product id and a flag
 * for private booking.
 */
namespace Agenda.Modelo.SolleVio.Agendamento
{
    public class Convenio
    {
        public string codigoANS { get; set; }
        public string codigoPlano { get; set; }
        public bool particular { get; set; }
        public string idProduto { get; set; }
        /// <summary>
        /// Nested type whose two flags are private, so code outside it can neither read nor set
        /// them.
        /// </summary>
        public class obrigatoriedadeAgendamento
        {
            private bool numeroCarteirinha { get; set; }
            private bool plano { get; set; }
        }
    }
}
