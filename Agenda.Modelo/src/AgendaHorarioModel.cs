/*
 * Models one schedule slot: start, end and reservation-expiry times, an agenda id, and details of
 * the executing and requesting professionals. Most string properties keep the assigned value in a
 * backing field and pass it through SubstringOutOfBound with a fixed length on every read, so the
 * stored value and what callers see can differ. AgendaConsultaPacienteModel extends this class,
 * and AgendaProcedimentoModel holds a list of it.
 */
using System;

namespace Agenda.Modelo
{
    public class AgendaHorarioModel
    {
        private string _agendaOrdemChegada;
        /// <summary>
        /// The setter stores whatever is assigned, and the getter returns SubstringOutOfBound(0, 1)
        /// of it, so the limit applies only to reads.
        /// </summary>
        public string AgendaOrdemChegada { get => _agendaOrdemChegada.SubstringOutOfBound(0,1); set => _agendaOrdemChegada = value; }

        public double Contador { get; set; }

        public DateTime? DataHoraIni { get; set; }

        public DateTime? DataHoraExpiraReserva { get; set; }

        public DateTime? DataHoraFim { get; set; }

        public string AgendaId { get; set; }

        private string _profissionalExecutanteId;
        /// <summary>
        /// Same pattern with length 10; the Descricao properties use 50.
        /// </summary>
        public string ProfissionalExecutanteId { get => _profissionalExecutanteId.SubstringOutOfBound(0,10); set => _profissionalExecutanteId = value;  }

        private string _profissionalExecutanteDescricao;
        public string ProfissionalExecutanteDescricao { get => _profissionalExecutanteDescricao.SubstringOutOfBound(0,50); set => _profissionalExecutanteDescricao = value; }

        private string _profissionalExecutanteCrm;
        public string ProfissionalExecutanteCrm { get => _profissionalExecutanteCrm.SubstringOutOfBound(0,10); set => _profissionalExecutanteCrm = value; }

        private string _profissionalSolicitanteId;
        public string ProfissionalSolicitanteId { get => _profissionalSolicitanteId.SubstringOutOfBound(0,10); set => _profissionalSolicitanteId = value;  }

        private string _profissionalSolicitanteDescricao;
        public string ProfissionalSolicitanteDescricao { get => _profissionalSolicitanteDescricao.SubstringOutOfBound(0, 50); set => _profissionalSolicitanteDescricao = value; }

        private string _profissionalSolicitanteCrm;
        public string profissionalSolicitanteCrm { get => _profissionalSolicitanteCrm.SubstringOutOfBound(0, 10); set => _profissionalSolicitanteCrm = value; }

        /// <summary>
        /// Not passed through SubstringOutOfBound, so it is returned as assigned.
        /// </summary>
        public string MSgErro { get; set; }

        public double QuantidadeMarcacoesDia { get; set; }
    }
}
