/*
 * Pairs a horaInicio string with an ExameHorarioInicio slot.
 */
using Agenda.Modelo.SolleVio.Agendamento;

namespace Agenda.Modelo.SolleVio
{
    public class HorarioInicio
    {
   
        public string horaInicio { get; set; }
        public ExameHorarioInicio examehorarioInicio { get; set; }
}
}
