/*
 * Full patient record carried by the booking and validation types: height and weight as doubles,
 * insurance, CPF, birth date, e-mail, address, name, card number and its expiry, sex and phone.
 */
using Agenda.Modelo.SolleVio.Agendamento;

namespace Agenda.Modelo.SolleVio
{
    public class PacienteSolleVio
    {

        public double altura { get; set; }

        public Convenio convenio { get; set; }

        public string cpf { get; set; }

        public string dataNascimento { get; set; }

        public string email { get; set; }

        public Endereco endereco { get; set; }

        public string nome { get; set; }

        public string numeroCarteirinha { get; set; }

        public double peso { get; set; }

        public string sexo { get; set; }

        public string telefone { get; set; }

        public string vencimentoCarteirinha { get; set; }

    }
}
