/*
 * Holds one exam booking as plain settable properties: unit and booking codes, protocol, type,
 * platform, collection address, patient, the exams, a responsible Dependente and attached media.
 */
using Agenda.Modelo.SolleVio;




namespace Agenda.Modelo.SolleVio
{
  
    public class AgendamentoExame
    {

        public string codigoUnidade { get; set; }

        public string codigoAgendamento { get; set; }

        public string protocolo { get; set; }

        public string tipo { get; set; }

        public string plataforma { get; set; }

        public Endereco enderecoColeta { get; set; }

        public PacienteSolleVio paciente { get; set; }

        public Exame[] exames { get; set; }

        public Dependente responsavel { get; set; }

        public Midia[] midias { get; set; }

        /// <summary>
        /// Parameterless constructor that leaves every property at its default, so the arrays and
        /// references stay null until set.
        /// </summary>
        public AgendamentoExame() { }



    }

}
