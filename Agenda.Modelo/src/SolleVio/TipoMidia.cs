/*
 * Media kinds with fixed values 0 to 2: order, card and document.
 */
namespace Agenda.Modelo.SolleVio
{
    public enum TipoMidia
    {
        PEDIDO = 0,
        CARTEIRINHA = 1,
        DOCUMENTO = 2
    }
}
