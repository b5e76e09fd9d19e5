/*
 * Patient identity for a reservation: the CPF and the birth date, both as strings.
 */
namespace Agenda.Modelo.SolleVio
{
    public class PacienteReserva
    {
        public string cpf { get; set; }
        public string dataNascimento { get; set; }
    }
}
