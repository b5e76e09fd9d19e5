/*
 * Child exam line of a booking, numbered by sequence and tied to an insurer and plan. IsValid
 * collects every problem instead of stopping at the first.
 */
using System.Text;

namespace Agenda.Modelo
{
    public class AgendamentoItem
    {
        public int SeqAgmSmkFilho { get; set; }
        public string AgmSmkFilho { get; set; }             

        public string SmkCnvCod { get; set; }
        public string SmkPlnCod { get; set; }

        public bool IsValid(out string erro)
        {
            erro = "";

            StringBuilder sb = new StringBuilder();
            // Only 0 is rejected here, so a negative sequence passes. Each failure appends one
            // line, so an item missing both sequence and exam code returns two lines; on success
            // erro stays "".
            if (SeqAgmSmkFilho == 0)
                sb.AppendLine("Número sequencial do item inválido.");
            if (string.IsNullOrWhiteSpace(AgmSmkFilho))
                sb.AppendLine("Código do exame é item obrigatório.");
            if (string.IsNullOrWhiteSpace(SmkCnvCod))
                sb.AppendLine("Código convênio no item é obrigatório.");
            if (sb.Length > 0)
            {
                erro = sb.ToString();
                return false;
            }
            return true;
        }
    }
}
