/*
 * Four POST endpoints under /api/profissional look up professionals through IProfissionalServico,
 * each taking its own filter type from the body. Executante goes to obterExecutante, solicitante
 * to obter, executante/especialidade to obterExecutanteEspecialidade and executante/convenio to
 * obterExecutanteConvenio. The last two check ModelState before calling the service. All four
 * return the result as 200, a SmartExcecao as 400 with its Data and any other exception as 400
 * with its message.
 */
using Agenda.Modelo;
using Agenda.Servicos;
using Agenda.Servicos.Interfaces;
using Comum;
using Microsoft.AspNetCore.Authorization;
using Microsoft.AspNetCore.Mvc;

namespace Agenda.Api.Controllers
{
    [Route("api/[controller]")]
    [ApiController]
    [AutorizacaoVelvibex]
    public class ProfissionalController : ControllerBase
    {
        private IProfissionalServico _servico;

        public ProfissionalController(IProfissionalServico servico)
        {
            _servico = servico;
        }

        [HttpPost]
        [Route("~/api/profissional/executante")]
        public ActionResult<string> PostExecutante([FromBody] ProfissionalExecutanteFiltro value)
        {
            try
            {
                var lstProfissional = _servico.obterExecutante(value);
                return Ok(lstProfissional);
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

        [HttpPost]
        [Route("~/api/profissional/solicitante")]
        public ActionResult<string> PostSolicitante([FromBody] ProfissionalFiltro value)
        {
            try
            {
                var lstProfissional = _servico.obter(value);
                return Ok(lstProfissional);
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

        [HttpPost]
        [Route("~/api/profissional/executante/especialidade")]
        public ActionResult<string> PostExecutanteEspecialidade([FromBody] ProfissionalExecutanteEspecialidadeFiltro value)
        {
            try
            {
                // When the bound filter fails validation, the service is never called and the
                // client receives the ModelState error dictionary as a 400.
                if (!ModelState.IsValid) return BadRequest(ModelState);
                var lstProfissional = _servico.obterExecutanteEspecialidade(value);
                return Ok(lstProfissional);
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

        [HttpPost]
        [Route("~/api/profissional/executante/convenio")]
        public ActionResult<string> PostExecutanteConvenio([FromBody] ProfissionalExecutanteConvenioFiltro value)
        {
            try
            {
                // Same guard as the especialidade endpoint: an invalid
                // ProfissionalExecutanteConvenioFiltro stops here before obterExecutanteConvenio
                // is reached.
                if (!ModelState.IsValid) return BadRequest(ModelState);
                var lstProfissional = _servico.obterExecutanteConvenio(value);
                return Ok(lstProfissional);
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
