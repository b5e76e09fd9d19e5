/*
 * Offers three ways to list procedimentos through IProcedimentoServico. POST api/Procedimento
 * sends a body filter to obter, POST /api/v2/procedimento sends the same filter type to
 * obterProcedimentos, and GET /api/procedimento/{TipoProcedimento} builds a ProcedimentoFiltro
 * from the route value and reuses obter. Each returns the service result as 200, a SmartExcecao as
 * 400 with its Data and any other exception as 400 with its message.
 */
using System;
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
    public class ProcedimentoController : ControllerBase
    {
        private IProcedimentoServico _servico;

        public ProcedimentoController(IProcedimentoServico servico)
        {
            _servico = servico;
        }

        // POST api/<controller>
        [HttpPost]
        public ActionResult<string> Post([FromBody] ProcedimentoFiltro value)
        {
            try
            {
                var listaProcedimento = _servico.obter(value);
                return Ok(listaProcedimento);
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

        // POST api/v2/procedimento
        [HttpPost]
        [Route("~/api/v2/procedimento")]
        public ActionResult<string> Procedimentos([FromBody] ProcedimentoFiltro value)
        {
            try
            {
                var listaProcedimento = _servico.obterProcedimentos(value);
                return Ok(listaProcedimento);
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

        [HttpGet]
        [Route("~/api/procedimento/{TipoProcedimento}")]
        public ActionResult<string> ObterProcedimento(TipoProcedimento TipoProcedimento)
        {
            try
            {
                // Wrapping the route value in a ProcedimentoFiltro lets GET callers reach the same
                // obter path as the body-based POST, with no other filter fields supplied by the
                // client.
                var listaProcedimento = _servico.obter(new ProcedimentoFiltro(TipoProcedimento));
                return Ok(listaProcedimento);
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
