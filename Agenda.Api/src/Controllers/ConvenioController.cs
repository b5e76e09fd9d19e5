/*
 * Exposes read-only HTTP endpoints for convênio records: a full list, a list filtered by the
 * particular flag, and a grouped list. Each action delegates to the injected IConvenioServico and
 * returns its result as a 200 body. Failures become 400 responses: a SmartExcecao sends its Data
 * payload, and any other exception sends only its message.
 */
using System;
using System.Collections.Generic;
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
    public class ConvenioController : ControllerBase
    {
        /// <summary>
        /// Set once by dependency injection in the constructor; every action reads through it.
        /// </summary>
        private IConvenioServico _servico;

        public ConvenioController(IConvenioServico servico)
        {
            _servico = servico;
        }

        [HttpGet]
        public ActionResult<string> Get()
        {
            try
            {
                List<ConvenioModel> result = _servico.obter();
                return Ok(result);
            }
            catch (SmartExcecao e)
            {
                // SmartExcecao has to be caught before Exception because it derives from it;
                // putting the general clause first would not compile.
                return BadRequest(e.Data);
            }
            catch (Exception e)
            {
                return BadRequest(e.Message);
            }
        }

        [HttpGet]
        [Route("~/api/convenio/particular/{particular}")]
        public ActionResult<string> Get(string particular)
        {
            try
            {
                // The check ignores case, but the string is passed on unchanged, so "s" passes and
                // reaches obter as "s", while "X" gets 400 before any service call.
                bool particularValido = particular.ToUpper() == "S" || particular.ToUpper() == "N";
                if (!particularValido)
                    return BadRequest("O parâmetro deve ser 'S' ou 'N' ");

                List<ConvenioModel> result = _servico.obter(particular);
                return Ok(result);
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

        [HttpGet]
        [Route("~/api/convenio/grupo/")]
        public ActionResult<string> GetGrupo(string particular = "")
        {
            try
            {
                // The empty string is accepted as well as S and N, and it is also the default when
                // the query omits particular; for example, n is valid and x gets 400.
                bool particularValido = particular.ToUpper() == "S" || particular.ToUpper() == "N";
                if (!particularValido && !particular.Equals(""))
                    return BadRequest("O parâmetro deve ser 'S', 'N' ou vazio ");

                List<GrupoConveniosModel> result = _servico.obterAgrupado(particular);
                return Ok(result);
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
