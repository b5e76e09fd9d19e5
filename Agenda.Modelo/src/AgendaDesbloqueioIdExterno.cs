/*
 * Identifies a block by its type and code, plus the user performing the action.
 */
namespace Agenda.Modelo
{
    public class AgendaDesbloqueioIdExterno
    {
        public string bloqueioTipo { get; set; }       

        public string bloqueioCodigo { get; set; }     

        public AcaoUsuario acaoUsuario { get; set; }
    }
}
