/*
 * Holds five plain strings about a user action, with no parsing or validation.
 */
namespace Agenda.Modelo
{
    public class AcaoUsuario
    {
        public string data { get; set; }
        public string nome { get; set; }
        public string cpf { get; set; }
        public string user { get; set; }
        public string email { get; set; }
    }
}
