/*
 * Payment form: a particular flag, or the insurer, plan and insurer-product codes.
 */
namespace Agenda.Modelo.SolleVio
{
    public class FormaPagamento
    {
        public bool particular { get; set; }
        public string codigoConvenio { get; set; }
        public string codigoPlano { get; set; }
        public string idConvenioProduto { get; set; }
    }
}
