/*
 * Patient data exchanged with lowercase property names: the convenio and address are nested
 * objects, height and weight are doubles, and the birth and card-expiry dates travel as text.
 */
namespace Agenda.Modelo
{
    public class Paciente
    {
        public double altura { get; set; }
        public ConvenioAgendamento convenio { get; set; }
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
