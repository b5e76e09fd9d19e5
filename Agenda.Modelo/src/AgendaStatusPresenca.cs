/*
 * Records a presence status for one agenda: who set it, from which application and when, with an
 * optional reason code and note. The attributes require the agenda, user, application and status
 * strings.
 */
using System;
using System.ComponentModel.DataAnnotations;

namespace Agenda.Modelo
{
    public class AgendaStatusPresenca
    {        
        [Required(ErrorMessage = "O campo {0} é obrigatório")]
        public string Agenda { get; set; }

        [Required(ErrorMessage = "O campo {0} é obrigatório")]
        public DateTime DataConfirmacao { get; set; }

        [Required(ErrorMessage = "O campo {0} é obrigatório")]
        public string Usuario { get; set; }

        [Required(ErrorMessage = "O campo {0} é obrigatório")]
        public string Aplicacao { get; set; }

        [Required(ErrorMessage = "O campo {0} é obrigatório")]
        public string Status { get; set; }

        /// <summary>
        /// The reason code is optional but capped at 3 characters; Observacao has no limit.
        /// </summary>
        [StringLength(3, ErrorMessage = "O campo {0} deve ter no máximo {1} caracteres")]
        public string Motivo { get; set; }

        public string Observacao { get; set; }
    }
}
