/*
 * Specialty within a Group; @base escapes the keyword so the property is named base.
 */
namespace Agenda.Modelo.SolleVio
{
    public class Specialty
    {
        public string id { get; set; }
        public Group group { get; set; }
        public string name { get; set; }
        public string full_name { get; set; }
        public bool @base { get; set; }
    }
}
