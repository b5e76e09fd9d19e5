/*
 * Free-slot search filter: start date, optional end date, PacCep and procedure entries. validar
 * throws an Exception at the first broken rule.
 */
using System;
using System.Collections.Generic;

namespace Agenda.Modelo
{
    public class AgendaFiltro
    {

        public DateTime DataIni { get; set; }

        public DateTime? DataFim { get; set; }

        public string PacCep { get; set; }

        public List<AgendaProcedimentoFiltroModel> ListaProcedimento { get; set; }

        public void validar()
        {
            // Drops the time so the check is by day: 10:30 today becomes midnight today and
            // passes, while any time yesterday throws.
            DataIni = DataIni.Date;

            if (DataIni < DateTime.Now.Date)
            {
                throw new Exception("O parâmetro 'data inicial' deve ser maior que a data/hora atual.");
            }

            if (!string.IsNullOrWhiteSpace(PacCep) && PacCep.Length > 8)
            {
                throw new Exception("O parâmetro 'cep' deve ter no máximo 8 dígitos.");
            }

            // Each entry validates itself; a null list throws NullReferenceException here.
            foreach (var procedimentofiltro in ListaProcedimento)
            {
                procedimentofiltro.validar();
            }
        }
    }
}
