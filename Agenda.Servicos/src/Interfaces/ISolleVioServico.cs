/*
 * Groups scheduling operations: consultation, exam and vaccine bookings, reservations,
 * cancellations, status reports, coverage checks, and storage or queue sends. Many calls take a
 * codigoInstituicao string first. Bookings, cancellations and some status sends return Task and
 * must be awaited, while lookups, reservations and validations run synchronously.
 */
using Agenda.Modelo.SolleVio;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace Agenda.Servicos.Interfaces
{
    public interface ISolleVioServico
    {
        string Horarios(FiltroAgendaConsulta filtroAgendaConsulta);
        Task agendarConsulta(AgendamentoConsulta agendamentoConsulta);

        void solicitacao(string codigoInstituicao, Solicitacao solicitacao);

        Task agendarExame(AgendamentoExame agendamentoExame);

        Task agendarVacina(AgendamentoVacina agendamentoVacina);

        string enviarStatusAgendamento(StatusAgendamento statusAgendamento, string codigoUnidade, string codigoInstituicao);
        /// <summary>
        /// Returns object, so callers must cast or serialize the result with no compile-time type.
        /// </summary>
        object consultarHorarios(string codigoInstituicao, FiltroHorarios filtroHorarios);
        List<Plano> consultarPlanos(string codigoInstituicao, string codigoAns, string origem, string icp);
        EnvioExamesCobertura validarCobertura(string codigoInstituicao, string codigoUnidade, string codigoConvenio, string codigoPlano, string[] filtroExamesCobertura, string origem);
        EnvioCEPCobertura validarCoberturaCEP(string codigoInstituicao, string u, string cep, string origem);
        string enviarImagemStorage(string imagem);
        /// <summary>
        /// Takes the payload as the parametroJson string plus a queue name and reports the outcome
        /// as a bool.
        /// </summary>
        bool adicionarFila(string parametroJson, string nomeFila);

        void retornarStatusAgendamento(string erro, string codigoAgendamento, string nomePaciente, string codigoUnidade);

        void validarMatchServicos(string codigoInstituicao, string nome, string tipo, string smk_cod, string smk_tipo);

        RetornoReservaExame reservarExame(string codigoInstituicao, ReservaExame reservaExame);

        RetornoReservaVacina reservarVacina(string codigoInstituicao, ReservaVacina reservaVacina);

        /// <summary>
        /// Takes no arguments, so which reservation is cancelled rests with the implementation.
        /// </summary>
        Task cancelarReserva();

        Task cancelarAgendamento(CancelaAgendamento cancelaAgendamento);

        Task enviarImagemPrestador(long psv_cod, long psv_img_cod_foto);

        /// <summary>
        /// Unlike enviarStatusAgendamento, takes the status as a plain string with
        /// codigoAgendamento and mensagemAgendamento, and returns Task&lt;string&gt;.
        /// </summary>
        Task<string> enviarStatusAgendamentoConsulta(string statusAgendamento, string codigoUnidade, string codigoInstituicao, string codigoAgendamento, string mensagemAgendamento);

        Task enviarStatusAgendamentoAutorizacaoConvenio(StatusAgendamentoAutorizacaoConvenio statusAgendamentoAutorizacaoConvenio, string codigoInstituicao);

        /// <summary>
        /// Consultation reservations return a string, while exam and vaccine reservations return
        /// typed Retorno objects.
        /// </summary>
        string reservarConsulta(string codigoInstituicao, ReservaConsulta reservaConsulta);
        
        string validarDadosAgendamentoConsulta(string codigoInstituicao, AgendamentoValidacaoConsulta agendamentoValidacaoConsulta);

    }
}
