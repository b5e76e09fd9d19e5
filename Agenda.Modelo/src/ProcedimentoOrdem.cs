/*
 * Pairs a procedure id with its position; both are set through the constructor but stay publicly
 * writable.
 */
namespace Agenda.Modelo
{
    public class ProcedimentoOrdem
    {
        public string ProcedimentoId { get; set; }
        public int Ordem { get; set; }

        public ProcedimentoOrdem(string ProcedimentoId, int Ordem)
        {
            this.ProcedimentoId = ProcedimentoId;
            this.Ordem = Ordem;
        }
    }
}
