/*
 * Insurance authorization status of one booking: unit and booking codes, per-procedure statuses, a
 * check-in link and number, and a QR code string, all filled in by one constructor.
 */
using System.Collections.Generic;

namespace Agenda.Modelo.SolleVio
{
    public class StatusAgendamentoAutorizacaoConvenio
    {

     
        public string codigoUnidade { get; set; }

        
        public string codigoAgendamento { get; set; }

        
        /// <summary>
        /// Each Procedimento carries its own status and message, so a single booking can hold
        /// different outcomes for different procedures.
        /// </summary>
        public List<Procedimento> procedimentos { get; set; }

       
        public string linkCheckin { get; set; }

    
        public long numeroCheckin { get; set; }

      
        public string qrCode { get; set; }

        /// <summary>
        /// The procedimentos list is stored by reference as passed, and numeroCheckin is a long.
        /// </summary>
        public StatusAgendamentoAutorizacaoConvenio(string codigoUnidade , string codigoAgendamento 
            , List<Procedimento> procedimentos, string linkCheckin, long numeroCheckin, string qrCode )
        {
            this.codigoUnidade = codigoUnidade;
            this.codigoAgendamento = codigoAgendamento;
            this.procedimentos = procedimentos;
            this.linkCheckin = linkCheckin;
            this.numeroCheckin = numeroCheckin;
            this.qrCode = qrCode;
        }
    }

    
}
