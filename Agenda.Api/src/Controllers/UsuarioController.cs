/*
 * Handles user sign-up and account activation. POST validates the model, creates the user through
 * the service and answers 201. GET reads an id, an email and a date string from the route and asks
 * the service to activate that account. Both endpoints turn exceptions into 400 responses.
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
    public class UsuarioController : ControllerBase
    {
        private IUsuarioServico _servico;
        public UsuarioController(IUsuarioServico servico)
        {
            _servico = servico;
        }

        [HttpPost]
        public ActionResult<string> Post([FromBody] Usuario value)
        {
            try
            {
                if (!ModelState.IsValid)
                    return BadRequest(ModelState);
                
                _servico.CriarUsuario(value);
                // The Location header points at the request path itself, and the body echoes the
                // submitted user.
                return Created(ControllerContext.HttpContext.Request.Path.ToUriComponent(), value);
            }
            catch(SmartExcecao ex)
            {
                return BadRequest(ex.Data);
            }
            catch(Exception ex)
            {
                return BadRequest(ex.Message);
            }
        }

        [HttpGet]
        [Route("~/api/usuario/confirma/id/{id}/email/{email}/data/{data}")]
        public ActionResult<string> Get(int id, string email, string data)
        {
            try
            {
                // The data segment is passed on as raw text, so any parsing or checking of it is
                // left to the service.
                _servico.AtivarUsuario(id, email, data);
                return Ok($"Cadastro ativado com sucesso!");
            }
            catch(SmartExcecao ex)
            {
                return BadRequest(ex.Data);
            }
            catch(Exception ex)
            {
                return BadRequest(ex.Message);
            }
        }
    }
}
