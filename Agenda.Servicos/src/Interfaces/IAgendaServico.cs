/*
 * Contract for the scheduling service. Its list queries take filter models and return agenda
 * models. Its other operations confirm, cancel, reserve, block and unblock schedule entries, and
 * several of them return a string or a confirmation reply. DesbloquearAgendaId is the only member
 * that takes both an idSmart and an idExterno string alongside its model.
 */
using Agenda.Modelo;
using System.Collections.Generic;

namespace Agenda.Servicos.Interfaces
{
    public interface IAgendaServico
    {
        List<AgendaProcedimentoModel> obter(AgendaFiltro filtro);
        AgendaConfirmarMarcacaoResposta ConfirmarAgendamento(AgendaConfirmarMarcacao filtro);
        void CancelarAgendamento(CancelarModel filtro);
        List<AgendaConsultaPacienteModel> ObterAgendamentoPaciente(string dataIni, string dataFim, long PacienteId);
        bool ConfirmarPaciente(string agenda, string observacao);
        ProcedimentoOrdemResposta ObterOrdemProcedimentos(ProcedimentoOrdemFiltro filtro);
        void AgendarVacinas(AgendamentoModelo value);
        List<AgendaProcedimentoModel> obterHorariosLivresEspecialidade(AgendaFiltroEspecialidade filtro);
        string ConfirmarStatusPresencaAgendamento(AgendaStatusPresenca agendaStatusPresenca);
        string ReservarHorarioAgendamento(Reserva reservaAgendamento);
        AgendaConfirmarMarcacaoResposta AgendarReserva(AgendamentoReserva agendamentoReserva);
        string BloquearAgenda(AgendaBloqueio agendaBloqueio);
        string DesbloquearAgenda(AgendaDesbloqueio agendaDesbloqueio);
        string DesbloquearAgendaId(string idSmart, string idExterno, AgendaDesbloqueioIdExterno agendaDesbloqueioIdExterno);
    }
}
