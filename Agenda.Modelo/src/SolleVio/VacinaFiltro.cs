/*
 * Wraps one vaccine code as an object; it is the element type of FiltroHorariosPB.vacinas.
 */
namespace Agenda.Modelo.SolleVio
{
    public class VacinaFiltro
    {
      
            public string codigo { get; set; }
        
    }
}
