using System.Linq;
using System.Text.RegularExpressions;

namespace Comum
{
    /// <summary>
    /// Format checks for user data: e-mail, CPF (with its check digits) and phone numbers.
    /// </summary>
    public class RegexUtilities
    {
        public bool IsValidEmail(string email)
        {
            return !string.IsNullOrWhiteSpace(email)
                && Regex.IsMatch(email, @"^[^@\s]+@[^@\s]+\.[^@\s]+$");
        }

        /// <summary>
        /// Accepts 11 digits, with or without the dots and dash; equal digits and wrong check
        /// digits fail.
        /// </summary>
        public bool IsValidCpf(string cpf)
        {
            if (string.IsNullOrWhiteSpace(cpf) || !Regex.IsMatch(cpf, @"^(\d{11}|\d{3}\.\d{3}\.\d{3}-\d{2})$"))
            {
                return false;
            }
            int[] digitos = cpf.Where(char.IsDigit).Select(c => c - '0').ToArray();
            if (digitos.Distinct().Count() == 1)
            {
                return false;
            }
            return DigitoCpf(digitos, 9) == digitos[9] && DigitoCpf(digitos, 10) == digitos[10];
        }

        /// <summary>
        /// Area code and number, 10 or 11 digits, with optional parentheses, spaces and dash.
        /// </summary>
        public bool IsValidTelefone(string telefone)
        {
            return !string.IsNullOrWhiteSpace(telefone)
                && Regex.IsMatch(telefone, @"^\(?\d{2}\)?\s?9?\d{4}[-\s]?\d{4}$");
        }

        private static int DigitoCpf(int[] digitos, int tamanho)
        {
            int soma = 0;
            for (int i = 0; i < tamanho; i++)
            {
                soma += digitos[i] * (tamanho + 1 - i);
            }
            int resto = soma % 11;
            return resto < 2 ? 0 : 11 - resto;
        }
    }
}
