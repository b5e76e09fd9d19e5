/*
 * Location used by the time filters, given only by its postal code.
 */
using System;

namespace Agenda.Modelo.SolleVio
{
   public class LocalidadeHorarios
    {
        public String cep { get; set; }
    }
}
