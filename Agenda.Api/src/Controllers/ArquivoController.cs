/*
 * Receives uploads as ArquivoModel bodies and passes them to the injected IArquivoServico,
 * together with patient and scheduling ids taken from the route. Success returns an empty 200, and
 * failures become 400 responses as in the agenda controller.
 */
using Agenda.Modelo;
using Agenda.Servicos.Interfaces;
using Comum;
using Microsoft.AspNetCore.Mvc;
using System;

namespace Agenda.Api.Controllers
{
    [ApiController]
    [Route("api/[controller]")]
    [AutorizacaoVelvibex]
    public class ArquivoController : ControllerBase
    {
        private IArquivoServico _servico;

        public ArquivoController(IArquivoServico servico)
        {
            _servico = servico;
        }

        /// <summary>
        /// The id segment is optional and must be a long. When it is omitted, the non-nullable
        /// paciente parameter keeps its default of 0; a non-numeric segment does not match this
        /// route.
        /// </summary>
        [Route("{paciente:long?}")]
        [HttpPost]
        public ActionResult<string> Post([FromBody] ArquivoModel value, long paciente)
        {
            try
            {
                _servico.anexar(value, paciente);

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

        [Route("~/api/arquivo/agendamento/{agendamentoExterno:long?}/{agendamentoSmart:long?}/{paciente:long?}")]
        [HttpPost]
        public ActionResult<string> Formulario([FromBody] ArquivoModel value, long agendamentoExterno, long agendamentoSmart, long paciente)
        {
            try
            {
                _servico.anexarQuest(value, agendamentoExterno, agendamentoSmart, paciente);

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
    }
}
