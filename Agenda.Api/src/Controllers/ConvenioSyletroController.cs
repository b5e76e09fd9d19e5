/*
 * Receives a batch of Syletro convênios by POST, stamps every item with login data taken from the
 * request, converts the list and forwards it to IConvenioSyletroService.Enviar. The credentials
 * come from two places: login and dominio from the query string, and senha from a request header.
 * Failures become 400 responses carrying a SmartExcecao's Data or another exception's message.
 */
using System;
using Agenda.Modelo;
using Agenda.Servicos.Interfaces;
using Comum;
using Microsoft.AspNetCore.Mvc;
using Comum.Data.Contracts;
using Comum.Data.Data.Converters;
using ServiceReference1;

namespace Agenda.Api.Controllers
{
    [Route("api/[controller]")]
    [ApiController]
    [AutorizacaoVelvibex]
    public class ConvenioSyletroController : ControllerBase
    {
        private IConvenioSyletroService _servico;
        /// <summary>
        /// The converter is created in the constructor rather than injected; it maps the received
        /// items into the list that Enviar takes.
        /// </summary>
        private readonly ConvenioSyletroConverter _convenioSyletroConverter;

        public ConvenioSyletroController(IConvenioSyletroService servico)
        {
            _servico = servico;
            _convenioSyletroConverter = new ConvenioSyletroConverter();
        }

        [HttpPost]
        [Route("~/api/syletro/convenio")]
        public ActionResult<string> Enviar(ConvenioSyletroList convenios, [FromQuery] string login,
            [FromHeader] string senha, [FromQuery] string dominio)
        {
            try
            {
                // This has to run before ParseList so that the items the converter reads already
                // carry the DTODadosLogin.
                PopulateDtoLogin(convenios, new DTODadosLogin()
                {
                    Dominio = dominio,
                    Login = login,
                    Senha = senha
                });
                
                _servico.Enviar(_convenioSyletroConverter.ParseList(convenios.ListDeConvenios));
                 
                // The response is a 200 with no body once Enviar returns without throwing.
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
        
        private void PopulateDtoLogin(ConvenioSyletroList convenios, DTODadosLogin dtoLogin)
        {
            // Every item receives the same DTODadosLogin instance; an empty list leaves nothing to
            // stamp.
            convenios.ListDeConvenios.ForEach(i => i.DtoLogin = dtoLogin);
        }
    }
}
