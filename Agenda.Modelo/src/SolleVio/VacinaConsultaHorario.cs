/*
 * Wraps the vaccine availability list; each DisponibilidadeVacina entry carries its own date.
 */
using Agenda.Modelo.SolleVio.Agendamento;
using System.Collections.Generic;

namespace Agenda.Modelo.SolleVio
{
    public class VacinaConsultaHorario
    {
        public List<DisponibilidadeVacina> disponibilidade { get; set; }

    }
}
