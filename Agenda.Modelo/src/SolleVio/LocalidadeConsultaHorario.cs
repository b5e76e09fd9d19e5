/*
 * Location for a time lookup: a postal code plus latitude and longitude as doubles.
 */
namespace Agenda.Modelo.SolleVio
{
    public class LocalidadeConsultaHorario
    {
        public string cep { get; set; }
        public double latitude { get; set; }
        public double longitude { get; set; }
    }
}
