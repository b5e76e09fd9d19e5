/*
 * Optional rescheduling details attached to a block request: a flag, a professional id of up to 4
 * characters, a date and a machine name.
 */
using System;
using System.ComponentModel.DataAnnotations;

namespace Agenda.Modelo
{
    public class AgendaRemarcacao
    {
        [Required(ErrorMessage = "O campo {0} é obrigatório")]
        public bool remarcacao { get; set; }

        [StringLength(4, ErrorMessage = "O campo {0} deve ter no máximo {1} caracteres")]
        public string ProfissionalRemarcacaoId { get; set; }

        public DateTime DataRemarcacao { get; set; }

        public string Maquina { get; set; }
    }
}
