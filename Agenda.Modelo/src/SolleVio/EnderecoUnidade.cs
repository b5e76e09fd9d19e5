namespace Agenda.Modelo.SolleVio
{
    /// <summary>
    /// Unit address as published to SolleVio, with the unit's coordinates.
    /// </summary>
    public class EnderecoUnidade
    {
        public string logradouro { get; set; }
        public string numero { get; set; }
        public string complemento { get; set; }
        public string cep { get; set; }
        public string bairro { get; set; }
        public string cidade { get; set; }
        public string estado { get; set; }
        public double latitude { get; set; }
        public double longitude { get; set; }
    }
}
