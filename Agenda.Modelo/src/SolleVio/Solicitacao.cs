/*
 * Request holder whose only property is its tipo, a TipoSolicitacao value.
 */
namespace Agenda.Modelo.SolleVio
{
    public class Solicitacao
    {

        public TipoSolicitacao tipo { get; set; }



    }

}
