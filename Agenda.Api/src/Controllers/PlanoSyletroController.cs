/*
 * Accepts a batch of planos on POST /api/syletro/plano, puts the request's login, senha and
 * dominio on each item, converts them with PlanoSyletroConverter and passes the result to
 * IPlanoSyletroService.Enviar. An empty 200 signals success. A SmartExcecao produces a 400 with
 * its Data, and any other exception a 400 with its message.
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
    public class PlanoSyletroController : ControllerBase
    {
        private IPlanoSyletroService _servico;
        private readonly PlanoSyletroConverter _PlanoSyletroConverter;
        public PlanoSyletroController(IPlanoSyletroService servico)
        {
            _servico = servico;
            _PlanoSyletroConverter = new PlanoSyletroConverter();
        }
        [HttpPost]
        [Route("~/api/syletro/plano")]
        public ActionResult<string> Enviar(PlanoSyletroList planos, [FromQuery] string login, [FromHeader] string senha, [FromQuery] string dominio)
        {
            try
            {
                // Attaching credentials comes before conversion, so ParseList receives items that
                // already hold the DTODadosLogin.
                PopulateDtoLogin(planos, new DTODadosLogin
                {
                    Dominio = dominio,
                    Login = login,
                    Senha = senha
                });
                // ListDePlanos is converted as a whole and sent in a single Enviar call.
                _servico.Enviar(_PlanoSyletroConverter.ParseList(planos.ListDePlanos));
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

        private void PopulateDtoLogin(PlanoSyletroList planos, DTODadosLogin dtoLogin)
        {
            // The single DTODadosLogin built for this request is assigned to every plano.
            planos.ListDePlanos.ForEach(i =>
            {
                i.DtoLogin = dtoLogin;
            });
        }
    }

}
