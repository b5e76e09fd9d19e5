/*
 * Vaccine reservation request with the same shape as ReservaExame, but carrying a VacinaReserva
 * slot in place of the exam, along with patient, payment, type and postal code.
 */
using Agenda.Modelo.SolleVio.Agendamento;
using System;

namespace Agenda.Modelo.SolleVio
{
    public class ReservaVacina
    {
        public string codigoInstituicao { get; set; }
        public string codigoUnidade { get; set; }
        public string protocolo { get; set; }
        public string origem { get; set; }
        public bool tipoDiferenciado { get; set; }
        public VacinaReserva vacina { get; set; }
        public PacienteReserva paciente { get; set; }
        public ConvenioReserva convenio { get; set; }

        public string tipo { get; set; }
        public String cep { get; set; }



    }
}
