/*
 * Filter for executing professionals by class, specialty, unit and procedure. All four are
 * required by annotations, with limits of 7, 3, 3 and 8 characters. There is no validar, so the
 * checks run only where annotations are validated.
 */
using System.ComponentModel.DataAnnotations;

namespace Agenda.Modelo
{
    public class ProfissionalExecutanteEspecialidadeFiltro
    {
        [Required(ErrorMessage = "O campo {0} é obrigatório")]
        [StringLength(7, ErrorMessage = "O campo {0} deve ter no máximo {1} caracteres")]
        public string classe { get; set; }

        [Required(ErrorMessage = "O campo {0} é obrigatório")]
        [StringLength(3, ErrorMessage = "O campo {0} deve ter no máximo {1} caracteres")]
        public string especialidade { get; set; }

        [Required(ErrorMessage = "O campo {0} é obrigatório")]
        [StringLength(3, ErrorMessage = "O campo {0} deve ter no máximo {1} caracteres")]
        public string unidade { get; set; }

        /// <summary>
        /// A 9-character id such as "123456789" fails the 8-character limit.
        /// </summary>
        [Required(ErrorMessage = "O campo {0} é obrigatório")]
        [StringLength(8, ErrorMessage = "O campo {0} deve ter no máximo {1} caracteres")]
        public string ProcedimentoId { get; set; }
    }
}
