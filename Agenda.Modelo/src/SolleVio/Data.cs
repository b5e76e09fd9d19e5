namespace Agenda.Modelo.SolleVio
{
    /// <summary>
    /// Consultation booking taken from the AgendamentoConsulta queue; patient and dependent share
    /// the direct API's patient shape.
    /// </summary>
    public class Data
    {
        public string id { get; set; }
        public string protocol { get; set; }
        public string agenda_id { get; set; }
        public string date { get; set; }
        public string start { get; set; }
        public string doctor_id { get; set; }
        public string location_id { get; set; }
        public bool private_appointment { get; set; }
        public PatientDir patient { get; set; }
        public PatientDir dependent { get; set; }
        public HealthCarrier health_carrier { get; set; }
    }

    /// <summary>
    /// Health plan chosen for a consultation booking.
    /// </summary>
    public class HealthCarrier
    {
        public string id { get; set; }
        public string name { get; set; }
        public string ans_code { get; set; }
    }
}
