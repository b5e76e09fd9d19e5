/*
 * Exposes the scheduling HTTP endpoints under api/agenda. Each action passes its bound body or
 * route values to the injected IAgendaServico and wraps the result in an HTTP response. Most
 * actions follow one pattern: call the service and return 200 with its result. A SmartExcecao
 * becomes a 400 carrying the exception's Data dictionary, and any other exception becomes a 400
 * carrying only its message. The service comes from Startup's scoped registration, so the
 * controller keeps no state between requests.
 */
using Agenda.Modelo;
using Agenda.Servicos.Interfaces;
using Comum;
using Microsoft.AspNetCore.Authentication;
using Microsoft.AspNetCore.Mvc;
using System;
using System.Text.Json.Serialization;

namespace Agenda.Api.Controllers
{
    [ApiController]
    [Route("api/[controller]")]
    [AutorizacaoVelvibex]
    public class AgendaController : ControllerBase
    {
        /// <summary>
        /// Set once by the constructor from the container, which gives each request its own
        /// instance.
        /// </summary>
        private IAgendaServico _servico;

        public AgendaController(IAgendaServico servico)
        {
            _servico = servico;
        }

        /// <summary>
        /// Bound to the controller-level route api/Agenda, matched case-insensitively. The other
        /// action named Post has an absolute route, so the two do not collide.
        /// </summary>
        [HttpPost]
        public ActionResult<string> Post([FromBody] AgendaFiltro value)
        {
            try
            {
                var retorno = _servico.obter(value);

                return Ok(retorno);
            }
            catch (SmartExcecao e)
            {
                // SmartExcecao must be caught before the general Exception clause, since C#
                // rejects a later catch for a type an earlier one already handles. The response
                // body is the exception's Data dictionary, not its message.
                return BadRequest(e.Data);
            }
            catch (Exception e)
            {
                return BadRequest(e.Message);
            }
        }

        /// <summary>
        /// The leading ~/ makes this route absolute and ignores the controller prefix; the same
        /// holds for every Route below.
        /// </summary>
        [HttpPost]
        [Route("~/api/agenda/confirmar")]
        public ActionResult<string> ConfirmarAgendamento([FromBody] AgendaConfirmarMarcacao value)
        {
            try
            {
                // Needed because Startup sets SuppressModelStateInvalidFilter, which stops
                // [ApiController] from rejecting invalid bodies by itself. Without this check an
                // invalid AgendaConfirmarMarcacao would reach the service.
                if (!ModelState.IsValid)
                    return BadRequest(ModelState);

                var retorno = _servico.ConfirmarAgendamento(value);

                return Ok(retorno);
            }
            catch (SmartExcecao e)
            {
                return BadRequest(e.Data);
            }
            catch (Exception e)
            {
                return BadRequest(e.Message);
            }
        }

        [HttpPost]
        [Route("~/api/agenda/cancelar")]
        public ActionResult<string> CancelarAgendamento([FromBody] CancelarModel value)
        {
            try
            {
                _servico.CancelarAgendamento(value);

                return Ok();
            }
            catch (SmartExcecao e)
            {
                return BadRequest(e.Data);
            }
            catch (Exception e)
            {
                return BadRequest(e.Message);
            }
        }

        /// <summary>
        /// PacienteId is not part of the route template, so [ApiController] binds it from the query
        /// string. The two dates stay raw strings, and the service does the parsing.
        /// </summary>
        [HttpGet]
        [Route("~/api/agenda/{dataIni}/{dataFim}")]
        //dataIni = 2020-01-01 dataFim = 2020-01-01
        public ActionResult<string> ObterAgendamentoPaciente(string dataIni, string dataFim, long PacienteId)
        {
            try
            {
                var retorno = _servico.ObterAgendamentoPaciente(dataIni, dataFim, PacienteId);

                return Ok(retorno);
            }
            catch (SmartExcecao e)
            {
                return BadRequest(e.Data);
            }
            catch (Exception e)
            {
                return BadRequest(e.Message);
            }
        }

        [HttpGet]
        [Route("~/api/agenda/confirmarPaciente/{agenda}/{observacao}")]
        //agenda = idAgenda Id da Agenda, observacao = Observação da Agenda que está sendo confirmado
        public ActionResult<bool> ConfirmarPaciente(string agenda, string observacao)
        {
            // This action has no try/catch, so a service exception is not turned into a 400 here
            // and passes on to the hosting pipeline.
            var retorno = _servico.ConfirmarPaciente(agenda, observacao);

            return Ok(retorno);
        }

        [HttpPost]
        [Route("~/api/agenda/ordem-procedimentos")]
        public ActionResult<ProcedimentoOrdemResposta> ObterOrdemProcedimentos([FromBody] ProcedimentoOrdemFiltro value)
        {
            try
            {
                var retorno = _servico.ObterOrdemProcedimentos(value);

                // Returning the value directly converts it implicitly to
                // ActionResult<ProcedimentoOrdemResposta>, which gives a 200 just as Ok would.
                return retorno;
            }
            catch (SmartExcecao e)
            {
                return BadRequest(e.Data);
            }
            catch (Exception e)
            {
                return BadRequest(e.Message);
            }
        }

        [HttpPost]
        [Route("~/api/agenda/agendamentovacinas")]
        public ActionResult<string> AgendamentoVacinas([FromBody] AgendamentoModelo value)
        {
            try
            {
                _servico.AgendarVacinas(value);

                return Ok();
            }
            catch (SmartExcecao e)
            {
                return BadRequest(e.Data);
            }
            catch (Exception e)
            {
                return BadRequest(e.Message);
            }
        }

        /// <summary>
        /// Served at api/agenda/horarios/especialidade. A second Post is allowed because its
        /// parameter type differs.
        /// </summary>
        [HttpPost]
        [Route("~/api/agenda/horarios/especialidade")]
        public ActionResult<string> Post([FromBody] AgendaFiltroEspecialidade value)
        {
            try
            {
                var retorno = _servico.obterHorariosLivresEspecialidade(value);

                return Ok(retorno);
            }
            catch (SmartExcecao e)
            {
                return BadRequest(e.Data);
            }
            catch (Exception e)
            {
                return BadRequest(e.Message);
            }
        }

        [HttpPost]
        [Route("~/api/agenda/confirmaStatusPresencaAgendamento")]
        public ActionResult<string> ConfirmarStatusPresencaAgendamento([FromBody] AgendaStatusPresenca value)
        {
            try
            {
                var retorno = _servico.ConfirmarStatusPresencaAgendamento(value);

                return Ok(retorno);
            }
            catch (SmartExcecao e)
            {
                return BadRequest(e.Data);
            }
            catch (Exception e)
            {
                return BadRequest(e.Message);
            }
        }
    }
}
