/*
 * Accepts a batch of sinonimos on POST /api/syletro/sinonimos, attaches the request's credentials
 * to each item, converts the list with SinonimoSyletroConverter and passes it to
 * ISinonimoSyletroService.Enviar. Success returns an empty 200. A SmartExcecao maps to a 400 with
 * its Data, and any other exception to a 400 with its message.
 */
using Agenda.Servicos.Interfaces;
using Comum;
using Comum.Data.Contracts;
using Comum.Data.Data.Converters;
using Comum.Data.VO;
using Microsoft.AspNetCore.Authorization;
using Microsoft.AspNetCore.Mvc;
using ServiceReference1;

namespace Agenda.Api.Controllers
{
    [Route("api/[controller]")]
    [ApiController]
    [AutorizacaoVelvibex]
    public class SinonimoSyletroController : ControllerBase
    {
        private ISinonimoSyletroService _servico;
        private readonly SinonimoSyletroConverter _sinonimoSyletroConverter;
        public SinonimoSyletroController(ISinonimoSyletroService servico)
        {
            _servico = servico;
            _sinonimoSyletroConverter = new SinonimoSyletroConverter();
        }
        [HttpPost]
        [Route("~/api/syletro/sinonimos")]
        public ActionResult<string> Enviar(SinonimoSyletroList sinonimo, [FromQuery] string login, [FromHeader] string senha, [FromQuery] string dominio)
        {
            try
            {
                // Credentials are set on the items before conversion, so ParseList builds its
                // output from items that already carry login, senha and dominio.
                PopulateDtoLogin(sinonimo, new DTODadosLogin
                {
                    Dominio = dominio,
                    Login = login,
                    Senha = senha
                });
                _servico.Enviar(_sinonimoSyletroConverter.ParseList(sinonimo.ListDeSinonimos));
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

        private void PopulateDtoLogin(SinonimoSyletroList sinonimo, DTODadosLogin dtoLogin)
        {
            // Each sinonimo receives the same DTODadosLogin instance created for this request.
            sinonimo.ListDeSinonimos.ForEach(i =>
            {
                i.DtoLogin = dtoLogin;
            });
        }
    }

}
