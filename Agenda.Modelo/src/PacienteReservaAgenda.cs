/*
 * Patient identity sent with a booking: the CPF and a non-nullable birth date.
 */
using System;

namespace Agenda.Modelo
{
    public class PacienteReservaAgenda
    {
        public string cpf { get; set; }
        public DateTime dataNascimento { get; set; }
    }
}
