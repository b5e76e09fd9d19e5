/*
 * Holds the patient, procedure, executing professional and date-time that identify a booking to
 * cancel. validar checks that each one is present before use and throws a plain Exception with a
 * Portuguese message at the first one that is missing, so with several fields blank only the
 * patient message is raised.
 */
using System;
using System.ComponentModel.DataAnnotations;

namespace Agenda.Modelo
{
    public class CancelarModel
    {
        public string PacienteId { get; set; }
        public string ProcedimentoId { get; set; }
        public string ProfissionalExecutanteId { get; set; }
        public DateTime? DataHora { get; set; }

        public void validar()
        {


            if (string.IsNullOrWhiteSpace(PacienteId))
            {
                throw new Exception("O parâmetro 'id do paciente' é obrigatório.");
            }

            if (string.IsNullOrWhiteSpace(ProcedimentoId))
            {
                throw new Exception("O parâmetro 'id do procedimento' é obrigatório.");
            }

            if (string.IsNullOrWhiteSpace(ProfissionalExecutanteId))
            {
                throw new Exception("O parâmetro 'id do médico' é obrigatório.");
            }

            // Being nullable lets a date that was never sent be caught here.
            if (!DataHora.HasValue)
            {
                throw new Exception("O parâmetro 'data agendamento' é obrigatório.");
            }
        }



    }
}
