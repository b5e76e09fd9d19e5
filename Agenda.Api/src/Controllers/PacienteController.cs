/*
 * Exposes two patient lookups over GET. The parameterless action on api/Paciente asks
 * IPacienteServico.ObterByToken for a patient using no request input, and /api/paciente/buscar
 * passes cpf, email and celular to Consultar. Both return the result as 200, a SmartExcecao as 400
 * with its Data and any other exception as 400 with its message.
 */
using Agenda.Modelo;
using Agenda.Servicos.Interfaces;
using Comum;
using Microsoft.AspNetCore.Authorization;
using Microsoft.AspNetCore.Mvc;

namespace Agenda.Api.Controllers
{
    [Route("api/[controller]")]
    [ApiController]
    [AutorizacaoVelvibex]
    public class PacienteController : ControllerBase
    {
        private IPacienteServico _servico;
        public PacienteController(IPacienteServico servico)
        {
            _servico = servico;
        }

        [HttpGet]
        [AutorizacaoVelvibex]
        public ActionResult<string> Get()
        {
            try
            {
                // No argument is passed; whatever identifies the patient is resolved by the
                // service, not by this request's query or body.
                var paciente = _servico.ObterByToken();
                return Ok(paciente);
            }
            catch (SmartExcecao e)
            {
                return BadRequest(e.Data);
            }
            catch (System.Exception e)
            {
                return BadRequest(e.Message);
            }
        }

        /// <summary>
        /// The three filters are simple types and bind from the query string; any omitted one
        /// arrives as null and is passed to Consultar unchanged.
        /// </summary>
        [HttpGet("~/api/paciente/buscar")]
        public ActionResult<string> Get(string cpf, string email, string celular)
        {
            try
            {
                var paciente = _servico.Consultar(cpf, email, celular);
                return Ok(paciente);
            }
            catch (SmartExcecao e)
            {
                return BadRequest(e.Data);
            }
            catch (System.Exception e)
            {
                return BadRequest(e.Message);
            }
        }
    }
}
