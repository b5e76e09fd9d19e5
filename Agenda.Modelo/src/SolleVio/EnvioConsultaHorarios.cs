/*
 * Response to an exam time lookup for one institution and unit: home-collection flag, location,
 * payment form, a per-day availability list, and the next available date, which is kept as a
 * String rather than a DateTime.
 */
using System;
using System.Collections.Generic;

namespace Agenda.Modelo.SolleVio
{
    public class EnvioConsultaHorarios
    {

        public string codigoInstituicao { get; set; }
        public string codigoUnidade { get; set; }
        public bool coletaDomiciliar { get; set; }
        public LocalidadeConsultaHorario localidade { get; set; }
        public FormaPagamento formaPagamento { get; set; }
        public List<Disponibilidade> disponibilidade { get; set; }
        public String proximaDataDisponivel { get; set; }


    }
}
