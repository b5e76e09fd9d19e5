/*
 * Manages sessions through ISessaoServico: POST api/Sessao authenticates a LoginModel from the
 * body, PUT /api/sessao/{tokenRenovacao} renews using a token from the path, and DELETE api/Sessao
 * ends the session. The class has no AutorizacaoVelvibex attribute; only Delete carries it, so
 * Post and Put are not marked with it. Each action returns 200 on success, a SmartExcecao as 400
 * with its Data and any other exception as 400 with its message.
 */
using Agenda.Modelo;
using Agenda.Servicos.Interfaces;
using Comum;
using Comum.Modelo;
using Microsoft.AspNetCore.Authorization;
using Microsoft.AspNetCore.Mvc;

namespace Agenda.Api.Controllers
{
    [Route("api/[controller]")]
    [ApiController]
    public class SessaoController : ControllerBase
    {
        private ISessaoServico _servico;
        public SessaoController(ISessaoServico servico)
        {
            _servico = servico;
        }
        // POST api/<controller>

        [HttpPost]
        public ActionResult<string> Post([FromBody] LoginModel value)
        {
            try
            {
                // The session object produced by Autenticar is sent back as the 200 body.
                var objetoSessao = _servico.Autenticar(value);
                return Ok(objetoSessao);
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

        // PUT api/<controller>
        [HttpPut("~/api/sessao/{tokenRenovacao}")]
        public ActionResult<string> Put(string tokenRenovacao)
        {
            try
            {
                var objetoSessao = _servico.Renovar(tokenRenovacao);
                return Ok(objetoSessao);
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

        // DELETE api/<controller>
        [HttpDelete]
        [AutorizacaoVelvibex]
        public ActionResult<string> Delete()
        {
            try
            {
                // Finalizar takes no argument, so which session ends is decided inside the service
                // rather than by anything in this request's path or body.
                _servico.Finalizar();
                return Ok();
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
