/*
 * Wraps a single exam code as an object with one codigo property.
 */
using Newtonsoft.Json;

namespace Agenda.Modelo.SolleVio
{
    public class ExameConsultaHorario
    {
        public string codigo { get; set; }
    }
}
