/*
 * Receives a list of units over POST, stamps each unit with the caller's login details, converts
 * the list and hands it to the service for sending. The credentials come from the query string and
 * a header rather than the body. Errors become 400 responses as in the other controllers.
 */
using System;
using Agenda.Servicos.Interfaces;
using Comum;
using Comum.Data.Contracts;
using Comum.Data.Data.Converters;
using Comum.Data.Domain;
using Comum.Data.VO;
using ServiceReference1;

using Microsoft.AspNetCore.Mvc;

namespace Agenda.Api.Controllers
{
    [Route("api/[controller]")]
    [ApiController]
    [AutorizacaoVelvibex]
    public class UnidadeSyletroController:ControllerBase
    {
        private IUnidadeSyletroService _servico;
        private readonly UnidadeSyletroConverter _unidadeSyletroConverter;

        public UnidadeSyletroController(IUnidadeSyletroService servico)
        {
            _servico = servico;
            _unidadeSyletroConverter = new UnidadeSyletroConverter();
        }

        [HttpPost]
        [Route("~/api/syletro/unidade")]
        public ActionResult<string> Enviar(
            UnidadeSyletroList unidades,
            [FromQuery]string login, 
            [FromHeader] string senha,
            [FromQuery] string dominio
        )
        {
            try
            {
                // Login details are attached before conversion so the converted items carry them,
                // and one DTO instance is shared by every unit.
                PopulateDtoLogin(unidades, new DTODadosLogin{Dominio= dominio, Login=login, Senha=senha});
                _servico.Enviar(_unidadeSyletroConverter.ParseList(unidades.ListDeUnidades));
                return Ok();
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

        private void PopulateDtoLogin(UnidadeSyletroList unidades, DTODadosLogin dtoLogin)
        {
            // A null ListDeUnidades makes this throw, and Enviar's general catch turns that into a
            // 400 with the exception message.
            unidades.ListDeUnidades.ForEach(i => i.DtoLogin = dtoLogin);
        }
    }
}
