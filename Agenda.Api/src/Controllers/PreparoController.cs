/*
 * Single POST on api/Preparo that passes a PreparoFiltro from the body to IPreparoServico.obter
 * and returns its result as 200. A SmartExcecao becomes a 400 carrying its Data dictionary, and
 * any other exception becomes a 400 carrying only its message.
 */
using Agenda.Modelo;
using Agenda.Servicos;
using Agenda.Servicos.Interfaces;
using Comum;
using Comum.Data.Contracts;
using Microsoft.AspNetCore.Authorization;
using Microsoft.AspNetCore.Mvc;

namespace Agenda.Api.Controllers
{
    [Route("api/[controller]")]
    [ApiController]
    [AutorizacaoVelvibex]
    public class PreparoController : ControllerBase
    {
        private IPreparoServico _servico;

        public PreparoController(IPreparoServico servico)
        {
            _servico = servico;
        }

        // POST api/<controller>
        [HttpPost]
        public ActionResult<string> Post([FromBody] PreparoFiltro value)
        {
            try
            {
                var lstPreparo = _servico.obter(value);
                return Ok(lstPreparo);
            }
            catch (SmartExcecao e)
            {
                // This clause comes before the general one so a SmartExcecao sends its Data, not
                // just its message, to the client.
                return BadRequest(e.Data);
            }
            catch (System.Exception e)
            {
                return BadRequest(e.Message);
            }
        }
    }
}
