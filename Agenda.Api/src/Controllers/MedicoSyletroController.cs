/*
 * Accepts a batch of medicos on POST /api/syletro/medico, attaches the request's credentials to
 * each item, converts them with MedicoSyletroConverter and sends them through
 * IMedicoSyletroService.Enviar. An empty 200 means the call completed. SmartExcecao maps to a 400
 * with its Data, and any other exception to a 400 with its message.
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
    public class MedicoSyletroController : ControllerBase
    {
        private IMedicoSyletroService _servico;
        private readonly MedicoSyletroConverter _medicoSyletroConverter;
        public MedicoSyletroController(IMedicoSyletroService servico)
        {
            _servico = servico;
            _medicoSyletroConverter = new MedicoSyletroConverter();
        }
        [HttpPost]
        [Route("~/api/syletro/medico")]
        public ActionResult<string> Enviar(MedicoSyletroList medicos, [FromQuery] string login, [FromHeader] string senha, [FromQuery] string dominio)
        {
            try
            {
                // Senha is read from a request header while login and dominio are read from the
                // query string; all three go into one DTODadosLogin before conversion.
                PopulateDtoLogin(medicos, new DTODadosLogin
                {
                    Dominio = dominio,
                    Login = login,
                    Senha = senha
                });
                // ParseList sees the items only after PopulateDtoLogin has run, so each converted
                // item is built from one that already carries the credentials.
                _servico.Enviar(_medicoSyletroConverter.ParseList(medicos.ListDeMedicos));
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

        private void PopulateDtoLogin(MedicoSyletroList medicos, DTODadosLogin dtoLogin)
        {
            // Assigns the same DTODadosLogin to every medico in the list.
            medicos.ListDeMedicos.ForEach(i =>
            {
                i.DtoLogin = dtoLogin;
            });
        }
    }

}
