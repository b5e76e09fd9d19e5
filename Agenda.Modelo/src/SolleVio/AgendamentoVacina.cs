/*
 * Holds one vaccine booking in the same shape as AgendamentoExame, but with vacinas and an
 * enderecoAplicacao in place of exams and a collection address.
 */
using Agenda.Modelo.SolleVio;

namespace Agenda.Modelo.SolleVio
{
    public class AgendamentoVacina
    {
        public string codigoUnidade { get; set; }

        public string codigoAgendamento { get; set; }

        public string protocolo { get; set; }

        public string tipo { get; set; }

        public string plataforma { get; set; }

        public Endereco enderecoAplicacao { get; set; }

        public PacienteSolleVio paciente { get; set; }

        public Vacina[] vacinas { get; set; }

        public Dependente responsavel { get; set; }

        public Midia[] midias { get; set; }

    }

}
