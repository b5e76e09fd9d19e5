/*
 * Professional search by procedure and convenio, checked through data annotations: procedure and
 * convenio are required, with at most 8 and 3 characters.
 */
using System.ComponentModel.DataAnnotations;

namespace Agenda.Modelo
{
    public class ProfissionalExecutanteConvenioFiltro : ProfissionalFiltro
    {
        [Required(ErrorMessage = "O campo {0} é obrigatório")]
        [StringLength(8, ErrorMessage = "O campo {0} deve ter no máximo {1} caracteres")]
        public string ProcedimentoId { get; set; }
        [Required(ErrorMessage = "O campo {0} é obrigatório")]
        [StringLength(3, ErrorMessage = "O campo {0} deve ter no máximo {1} caracteres")]
        public string ConvenioId { get; set; }
        public string PlanoId { get; set; }
        public string Unidade { get; set; }
        /// <summary>
        /// These four properties redeclare ones in ProfissionalFiltro and so are separate storage.
        /// ProfissionalFiltro.validar, and any code holding a base-class reference, read the base
        /// copies, not these.
        /// </summary>
        [StringLength(50, ErrorMessage = "O campo {0} deve ter no máximo {1} caracteres")]
        public string NomeProfissional { get; set; }
        public string Conselho { get; set; }
        [StringLength(10, ErrorMessage = "O campo {0} deve ter no máximo {1} caracteres")]
        public string ConselhoNumero { get; set; }
        [StringLength(2, ErrorMessage = "O campo {0} deve ter no máximo {1} caracteres")]
        public string ConselhoUF { get; set; }
    }
}
