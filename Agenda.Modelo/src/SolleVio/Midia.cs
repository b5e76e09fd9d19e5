/*
 * Media item on a booking, described by a tipo string and a token string.
 */
namespace Agenda.Modelo.SolleVio
{
    public class Midia
    {
     
        public string tipo { get; set; }
        public string token { get; set; }

        

    }
}
