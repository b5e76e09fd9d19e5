/*
 * Specialty group with id, name, slug and an integer order.
 */
namespace Agenda.Modelo.SolleVio
{
    public class Group
    {
        public string id { get; set; }
        public string name { get; set; }
        public string slug { get; set; }
        public int order { get; set; }
    }
}
