/*
 * Address whose length limits are data annotations and take effect only when a validator or model
 * binding checks them. Numero is an integer, and Complemento and Logradouro have no limit.
 */
using System.ComponentModel.DataAnnotations;

namespace Agenda.Modelo
{
    public class Endereco
    {
        /// <summary>
        /// {0} becomes the property name and {1} the maximum length in the message.
        /// </summary>
        [StringLength(40, ErrorMessage = "O campo {0} deve ter no máximo {1} caracter")]
        public string Bairro { get; set; }
        [StringLength(9, ErrorMessage = "O campo {0} deve ter no máximo {1} caracter")]
        public string CEP { get; set; }
        [StringLength(20, ErrorMessage = "O campo {0} deve ter no máximo {1} caracter")]
        public string Cidade { get; set; }
        public string Complemento { get; set; }
        public string Logradouro { get; set; }
        [StringLength(2, ErrorMessage = "O campo {0} deve ter no máximo {1} caracter")]
        public string Estado { get; set; }
        public int Numero { get; set; }
    }
}
