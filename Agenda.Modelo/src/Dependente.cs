/*
 * Plain data for a dependant, with the birth date kept as text and no validation on any field.
 */
namespace Agenda.Modelo
{
    public class Dependente
    {
        public string nome { get; set; }
        public string dataNascimento { get; set; }
        public string telefone { get; set; }
        public string email { get; set; }
        public string cpf { get; set; }
        public string sexo { get; set; }
    }
}
