/*
 * Returns a single PacienteModel, either with no arguments or from cpf, email and celular strings.
 */
using Agenda.Modelo;

namespace Agenda.Servicos.Interfaces
{
    public interface IPacienteServico
    {
        PacienteModel ObterByToken() ;
        PacienteModel Consultar(string cpf, string email, string celular);
    }
}
