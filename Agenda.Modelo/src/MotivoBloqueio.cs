/*
 * Reason for a block, given as a type (up to 3 characters), a code (up to 5) and a note (up to
 * 100). All three are optional, since StringLength lets null through.
 */
using System.ComponentModel.DataAnnotations;

namespace Agenda.Modelo
{
    public class MotivoBloqueio
    {
        [StringLength(3, ErrorMessage = "O campo {0} deve ter no máximo {1} caracteres")]
        public string Tipo { get; set; }

        [StringLength(5, ErrorMessage = "O campo {0} deve ter no máximo {1} caracteres")]
        public string Codigo { get; set; }

        [StringLength(100, ErrorMessage = "O campo {0} deve ter no máximo {1} caracteres")]
        public string Observacao { get; set; }
    }
}
