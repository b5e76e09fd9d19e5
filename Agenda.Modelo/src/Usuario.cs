/*
 * User registration data checked through data annotations, which apply only when a validator or
 * model binding runs them. Required rejects null, empty or whitespace text, while StringLength
 * alone lets null through. Each message puts the property name at {0} and the limit at {1}. Email,
 * Senha, the hash fields and UsuarioId carry no rules here.
 */
using System;
using System.ComponentModel.DataAnnotations;

namespace Agenda.Modelo
{
    public class Usuario
    {
        public string Email { get; set; }
        public string Senha { get; set; }
        [Required(ErrorMessage = "O campo {0} é obrigatório")]
        [StringLength(100, ErrorMessage = "O campo {0} deve ter no máximo {1} caracteres")]
        public string Nome { get; set; }
        [StringLength(100, ErrorMessage = "O campo {0} deve ter no máximo {1} caracteres")]
        public string NomeSocial { get; set; }
        public DateTime? Nascimento { get; set; }
        [Required(ErrorMessage = "O campo {0} é obrigatório")]
        [StringLength(1, ErrorMessage = "O campo {0} deve ter no máximo {1} caracter")]
        public string Sexo { get; set; }
        /// <summary>
        /// CPF is required and limited to 12 characters, so a 14-character formatted value fails
        /// while 11 digits pass.
        /// </summary>
        [Required(ErrorMessage = "O campo {0} é obrigatório")]
        [StringLength(12, ErrorMessage = "O campo {0} deve ter no máximo {1} caracteres")]
        public string CPF { get; set; }
        [StringLength(12, ErrorMessage = "O campo {0} deve ter no máximo {1} caracteres")]
        public string RG { get; set; }
        /// <summary>
        /// The nested Endereco carries its own limits, such as 2 characters for Estado.
        /// </summary>
        public Endereco Endereco { get; set; }
        [StringLength(14, ErrorMessage = "O campo {0} deve ter no máximo {1} caracteres")]
        public string Telefone { get; set; }
        [StringLength(14, ErrorMessage = "O campo {0} deve ter no máximo {1} caracteres")]
        public string Celular { get; set; }
        [StringLength(1, ErrorMessage = "O campo {0} deve ter no máximo {1} caracter")]
        public string Whatsapp { get; set; }
        [Required(ErrorMessage = "O campo {0} é obrigatório")]
        [StringLength(3, ErrorMessage = "O campo {0} deve ter no máximo {1} caracteres")]
        public string ConvenioId { get; set; }
        [StringLength(3, ErrorMessage = "O campo {0} deve ter no máximo {1} caracteres")]
        public string PlanoId { get; set; }
        [StringLength(30, ErrorMessage = "O campo {0} deve ter no máximo {1} caracteres")]
        public string MatriculaId { get; set; }
        [StringLength(1, ErrorMessage = "O campo {0} deve ter no máximo {1} caracter")]
        public string AtivarUsuarioPorEmail { get; set; }
        public int UsuarioId { get; set; }
        public string HashEmail { get; set; }
        public string HashData { get; set; }
    }
}
