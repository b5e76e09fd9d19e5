/*
 * Carries a consultation booking to validate; DataAnnotations mark protocolo and paciente as
 * required, while idSubEspecialidade and idGrupo carry no attribute.
 */
using System.ComponentModel.DataAnnotations;

namespace Agenda.Modelo.SolleVio
{
    public class AgendamentoValidacaoConsulta
    {
        [Required(ErrorMessage = "O campo {0} é obrigatório")]

        public long protocolo { get; set; }
        public string idSubEspecialidade { get; set; }

        public string idGrupo { get; set; }

        [Required(ErrorMessage = "O campo {0} é obrigatório")]

        public PacienteSolleVio paciente { get; set; }

    }
}
