/*
 * Describes a request to block a professional's schedule over a time window, with optional
 * category, place, sector and procedure values. Data-annotation attributes set the presence and
 * length rules, and the reason and an optional rescheduling payload travel as nested objects.
 */
using System;
using System.ComponentModel.DataAnnotations;

namespace Agenda.Modelo
{
    public class AgendaBloqueio
    {

        /// <summary>
        /// StringLength only limits length, so a null idExterno passes, while a 51-character value
        /// fails.
        /// </summary>
        [StringLength(50, ErrorMessage = "O campo {0} deve ter no máximo {1} caracteres")]
        public string idExterno { get; set; }

        [StringLength(1, ErrorMessage = "O campo {0} deve ter no máximo {1} caracteres")]
        public string CategoriaTipo { get; set; }

        [StringLength(5, ErrorMessage = "O campo {0} deve ter no máximo {1} caracteres")]
        public string CategoriaId { get; set; }

        /// <summary>
        /// Required rejects null, empty and whitespace-only strings, and StringLength caps the
        /// value at 3 characters; in the message {0} becomes the property name and {1} the limit.
        /// </summary>
        [Required(ErrorMessage = "O campo {0} é obrigatório")]
        [StringLength(3, ErrorMessage = "O campo {0} deve ter no máximo {1} caracteres")]
        public string Unidade { get; set; }

        [StringLength(3, ErrorMessage = "O campo {0} deve ter no máximo {1} caracteres")]
        public string LocalId { get; set; }

        [StringLength(3, ErrorMessage = "O campo {0} deve ter no máximo {1} caracteres")]
        public string SetorId { get; set; }

        [StringLength(8, ErrorMessage = "O campo {0} deve ter no máximo {1} caracteres")]
        public string ProcedimentoId { get; set; }

        [Required(ErrorMessage = "O campo {0} é obrigatório")]
        public int ProfissionalId { get; set; }

        [Required(ErrorMessage = "O campo {0} é obrigatório")]
        [StringLength(10, ErrorMessage = "O campo {0} deve ter no máximo {1} caracteres")]
        public string Login { get; set; }

        public bool CancelarAgendasBloquedas { get; set; }

        [Required(ErrorMessage = "O campo {0} é obrigatório")]
        public DateTime DataHoraInicio { get; set; }

        [Required(ErrorMessage = "O campo {0} é obrigatório")]
        public DateTime DataHoraFim { get; set; }

        /// <summary>
        /// Reason for the block, whose own attributes limit its type, code and note lengths.
        /// </summary>
        [Required(ErrorMessage = "O campo {0} é obrigatório")]
        public MotivoBloqueio MotivoBloqueio { get; set; }

        /// <summary>
        /// No attribute requires it, so it may be left null.
        /// </summary>
        public AgendaRemarcacao agendaRemarcacao { get; set; }
    }
}
