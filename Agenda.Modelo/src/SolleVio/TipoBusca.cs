/*
 * Search kinds with implicit values in declared order, HORARIOS being 0 and PLANOS 1.
 */
namespace Agenda.Modelo.SolleVio
{
   public enum TipoBusca {

        HORARIOS, PLANOS
    };
}
