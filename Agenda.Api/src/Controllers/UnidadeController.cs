/*
 * Exposes one POST endpoint that passes a unit filter from the request body to the unit service
 * and returns its result, turning any failure into a 400 response.
 */
using System;
using Agenda.Modelo;
using Agenda.Servicos.Interfaces;
using Comum;
using Microsoft.AspNetCore.Mvc;

namespace Agenda.Api.Controllers
{
    [Route("api/[controller]")]
    [ApiController]
    [AutorizacaoVelvibex]
    public class UnidadeController:ControllerBase
    {
        private IUnidadeServico _servico;
        public UnidadeController(IUnidadeServico servico)
        {
            _servico = servico;
        }

        [HttpPost]
        [Route("~/api/unidade")]
        public ActionResult<string> Obter(
            [FromBody]UnidadeFiltro filtro
        )
        {
            try
            {
                 var response = _servico.obter(filtro);
                return Ok(response);
            }
            catch(SmartExcecao ex)
            {
                // Service exceptions return their Data dictionary as the 400 body, while any other
                // exception returns only its message.
                return BadRequest(ex.Data);
            }
            catch(Exception ex)
            {
                return BadRequest(ex.Message);
            }
        }
    }
}
