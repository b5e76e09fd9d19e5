/*
 * Input for confirming a booking: insurer, plan, unit, procedure, professionals, notes and
 * patient, with the booking window given as two times. Attributes cover presence and length, and
 * Validate adds time checks through IValidatableObject.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;

namespace Agenda.Modelo
{
    public class AgendaConfirmarMarcacao : IValidatableObject
    {

        [Required(ErrorMessage = "O campo {0} é obrigatório")]
        [StringLength(3, ErrorMessage = "O campo {0} deve ter no máximo {1} caracteres")]
        public string ConvenioId { get; set; }

        public string PlanoId { get; set; }

        [StringLength(30, ErrorMessage = "O campo {0} deve ter no máximo {1} caracteres")]
        public string MatriculaId { get; set; }

        public DateTime DtmarcacaoIni { get; set; }

        public DateTime DtmarcacaoFim { get; set; }

        public string PacCep { get; set; }

        [Required(ErrorMessage = "O campo {0} é obrigatório")]
        [StringLength(3, ErrorMessage = "O campo {0} deve ter no máximo {1} caracteres")]
        public string UnidadeId { get; set; }

        [Required(ErrorMessage = "O campo {0} é obrigatório")]
        public string ProcedimentoId { get; set; }

        [Required(ErrorMessage = "O campo {0} é obrigatório")]
        public string ProfissionalExecutanteId { get; set; }

        public string ProfissionalSolicitanteId { get; set; }

        [StringLength(255, ErrorMessage = "O campo {0} deve ter no máximo {1} caracteres")]
        public string Observacao { get; set; }

        [StringLength(255, ErrorMessage = "O campo {0} deve ter no máximo {1} caracteres")]
        public string EnderecoColetaDomiciliar { get; set; }

        public long PacienteId { get; set; }

        /// <summary>
        /// Yields one result per failing bound, each tagged with the member name so it maps back to
        /// the field. The iterator is lazy, so nothing is checked until the sequence is enumerated.
        /// </summary>
        public IEnumerable<ValidationResult> Validate(ValidationContext validationContext)
        {
            // Compares against the local clock. An unset DtmarcacaoIni is DateTime.MinValue and
            // fails, and a value equal to now also fails.
            if (DtmarcacaoIni <= DateTime.Now)
            {
                yield return new ValidationResult("O parâmetro DtmarcacaoIni tem que ser maior que a data e hora atual.", new[] { "DtmarcacaoIni" });
            }
            // Checked independently of DtmarcacaoIni, so both errors can come back together. Each
            // bound is compared only with the current time, not with the other.
            if (DtmarcacaoFim <= DateTime.Now)
            {
                yield return new ValidationResult("O parâmetro DtmarcacaoFim tem que ser maior que a data e hora atual.", new[] { "DtmarcacaoFim" });
            }
        }
    }
}
