/*
 * Patient record with snake_case fields: id, name, gender, birth date and CPF as strings, contact
 * data with an e-mail verification flag, and creation and update times as DateTime values.
 */
using System;

namespace Agenda.Modelo.SolleVio
{
    public class PatientDir
    {
        public string id { get; set; }
        public string name { get; set; }
        public string gender { get; set; }
        public string date_of_birth { get; set; }
        public string cpf { get; set; }
        public string phone_status { get; set; }
        public string email { get; set; }
        public bool email_verified { get; set; }
        public string cel_phone { get; set; }
        public string phone { get; set; }
        public DateTime created_at { get; set; }
        public DateTime updated_at { get; set; }
    }
}
