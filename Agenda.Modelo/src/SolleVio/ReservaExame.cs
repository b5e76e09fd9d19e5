/*
 * Exam reservation request: institution, unit, protocol, origin, a tipoDiferenciado flag, the
 * ExameReserva slot, patient identity, payment through ConvenioReserva, a tipo string and the
 * postal code.
 */
using Agenda.Modelo.SolleVio.Agendamento;
using System;

namespace Agenda.Modelo.SolleVio
{
    public class ReservaExame
    {
        public string codigoInstituicao { get; set; }
        public string codigoUnidade { get; set; }
        public string protocolo { get; set; }
        public string origem { get; set; }
        public bool tipoDiferenciado { get; set; }
        public ExameReserva exame { get; set; }
        public PacienteReserva paciente { get; set; }
        public ConvenioReserva convenio { get; set; }

        public string tipo { get; set; }
        public String cep { get; set; }
    }
}
