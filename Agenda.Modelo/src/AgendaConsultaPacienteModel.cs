/*
 * Row for a patient's booking lookup. It extends the slot model with procedure, insurer, plan,
 * unit and patient contact details, so one object carries both the slot and its descriptive text.
 */
namespace Agenda.Modelo
{
    public class AgendaConsultaPacienteModel : AgendaHorarioModel
    {        
        public string ProcedimentoId { get; set; }
        
        public string ProcedimentoDescricao { get; set; }
        
        public string ProcedimentoTuss { get; set; }
        
        public string ProcedimentoTempo { get; set; }
        
        public string ProcedimentoValor { get; set; }
        
        public string ConvenioId { get; set; }
        
        public string ConvenioNome { get; set; }

        public string PlanoId { get; set; }

        public string PlanoNome { get; set; }

        /// <summary>
        /// Declares AgendaId again, hiding the inherited one, so code holding the object as
        /// AgendaHorarioModel reads the base property, not this one.
        /// </summary>
        public string AgendaId { get; set; }

        public string PacienteId { get; set; }

        public string PacienteNome { get; set; }
               
        public string UnidadeNome { get; set; }
        
        public string UnidadeId { get; set; }

        public string UnidadeEndereco { get; set; }

        public string EnderecoColetaDomiciliar { get; set; }

        public string PacFone { get; set; }

        public string PacCelular { get; set; }

        /// <summary>
        /// The char fields are '\0' when never set.
        /// </summary>
        public char StatusConfirmacao { get; set; }

        public char StatusAgendamento { get; set; }
    }
}
