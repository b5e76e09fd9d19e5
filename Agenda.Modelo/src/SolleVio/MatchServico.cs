/*
 * Holds the matched standard-table services, each with an id, a name, a match percentage and a
 * score.
 */
namespace Agenda.Modelo.SolleVio
{
    public class MatchServico
    {
        public ServicoTabelaPadrao[] servicosTabelaPadrao { get; set; }

    }
}
