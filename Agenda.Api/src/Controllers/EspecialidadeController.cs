/*
 * Returns the especialidade list from the injected IEspecialidadeServico as a 200 body, turning a
 * SmartExcecao into a 400 with its Data and any other exception into a 400 with its message.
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
    [AutorizacaoVelvibex()]
    public class EspecialidadeController : ControllerBase
    {
        private IEspecialidadeServico _servico;

        public EspecialidadeController(IEspecialidadeServico servico)
        {
            _servico = servico;
        }

        [HttpGet]
        public ActionResult<string> Get()
        {
            try
            {
                var especialidades = _servico.Obter();
                return Ok(especialidades);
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
