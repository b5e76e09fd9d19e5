namespace Comum.Modelo
{
    /// <summary>
    /// Session opened or renewed by the back office.
    /// </summary>
    public class SessaoModel
    {
        public string Token { get; set; }
        public string TokenRenovacao { get; set; }
        public string Expiracao { get; set; }
    }
}
