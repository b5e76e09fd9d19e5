/*
 * Slot filter like AgendaFiltro with an added Especialidade value. validar normalizes DataIni,
 * throws an Exception at the first broken rule, and then hands each procedure entry to
 * AgendaProcedimentoFiltroModel.validar.
 */
using System;
using System.Collections.Generic;

namespace Agenda.Modelo
{
    public class AgendaFiltroEspecialidade
    {

        public DateTime DataIni { get; set; }

        public DateTime? DataFim { get; set; }

        public string PacCep { get; set; }

        public string Especialidade { get; set; }

        public List<AgendaProcedimentoFiltroModel> ListaProcedimento { get; set; }


        public void validar()
        {
            DataIni = DataIni.Date;

            if (DataIni < DateTime.Now.Date)
            {
                throw new Exception("O parâmetro 'data inicial' deve ser maior que a data/hora atual.");
            }

            // PacCep is optional: "12345678" (8 characters) passes, while nine characters throw.
            if (!string.IsNullOrWhiteSpace(PacCep) && PacCep.Length > 8)
            {
                throw new Exception("O parâmetro 'cep' deve ter no máximo 8 dígitos.");
            }

            // Checked after the date and PacCep, so when several fields are bad, the first failure
            // in this order is the one reported.
            if (string.IsNullOrWhiteSpace(Especialidade))
            {
                throw new Exception("O parâmetro 'especialidade' é obrigatório.");
            }

            foreach (var procedimentofiltro in ListaProcedimento)
            {
                procedimentofiltro.validar();
            }
        }
    }
}
