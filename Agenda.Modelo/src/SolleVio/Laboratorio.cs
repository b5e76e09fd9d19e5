/*
 * Wraps the lab availability list; each DisponibilidadeLaboratorio entry carries its own date.
 */
using System.Collections.Generic;

namespace Agenda.Modelo.SolleVio
{
    public class Laboratorio
    {
        public List<DisponibilidadeLaboratorio> disponibilidade { get; set; }

    }
}
