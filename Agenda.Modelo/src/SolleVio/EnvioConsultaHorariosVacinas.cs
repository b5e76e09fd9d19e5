/*
 * Vaccine version of the time lookup response, with the same fields as EnvioConsultaHorarios
 * except that each availability entry is a DisponibilidadeVacina holding VacinaHorarioInicio
 * slots.
 */
using System;
using System.Collections.Generic;

namespace Agenda.Modelo.SolleVio
{
    public class EnvioConsultaHorariosVacinas
    {
        public string codigoInstituicao { get; set; }
        public string codigoUnidade { get; set; }
        public bool coletaDomiciliar { get; set; }
        public LocalidadeConsultaHorario localidade { get; set; }
        public FormaPagamento formaPagamento { get; set; }
        public List<DisponibilidadeVacina> disponibilidade { get; set; }
        public String proximaDataDisponivel { get; set; }



    }
}
