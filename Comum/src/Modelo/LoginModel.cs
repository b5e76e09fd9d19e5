/*
 * Credentials that Autenticar sends to the back office as usuario and senha.
 */
namespace Comum.Modelo
{
    public class LoginModel
    {
        public string Usuario { get; set; }
        public string Senha { get; set; }
    }
}
