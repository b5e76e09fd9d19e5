/*
 * Request to lift a block on a professional's schedule over a time window within a unit. It
 * carries the requesting login and an optional justification, and relies only on data-annotation
 * attributes for validation.
 */
using System;
using System.ComponentModel.DataAnnotations;

namespace Agenda.Modelo
{
    public class AgendaDesbloqueio
    {

        [Required(ErrorMessage = "O campo {0} é obrigatório")]
        public int ProfissionalId { get; set; }

        [StringLength(255, ErrorMessage = "O campo {0} deve ter no máximo {1} caracteres")]
        public string Justificativa { get; set; }

        [Required(ErrorMessage = "O campo {0} é obrigatório")]
        public DateTime DataHoraInicio { get; set; }

        [Required(ErrorMessage = "O campo {0} é obrigatório")]
        public DateTime DataHoraFim { get; set; }

        /// <summary>
        /// Optional, with at most 3 characters; a null value passes StringLength.
        /// </summary>
        [StringLength(3, ErrorMessage = "O campo {0} deve ter no máximo {1} caracteres")]
        public string CategoriaId { get; set; }

        [Required(ErrorMessage = "O campo {0} é obrigatório")]
        [StringLength(3, ErrorMessage = "O campo {0} deve ter no máximo {1} caracteres")]
        public string Unidade { get; set; }

        /// <summary>
        /// Required and at most 10 characters, so a 10-character login passes and an 11-character
        /// one fails.
        /// </summary>
        [Required(ErrorMessage = "O campo {0} é obrigatório")]
        [StringLength(10, ErrorMessage = "O campo {0} deve ter no máximo {1} caracteres")]
        public string Login { get; set; }

    }
}
