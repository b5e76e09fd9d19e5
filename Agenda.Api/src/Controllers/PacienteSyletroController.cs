/*
 * Accepts a batch of pacientes on POST /api/syletro/paciente, writes the request's credentials
 * onto each item, converts the list with PacienteSyletroConverter and forwards it to
 * IPacienteSyletroService.Enviar. Success gives an empty 200. A SmartExcecao gives a 400 with its
 * Data, and any other exception a 400 with its message.
 */
using Agenda.Modelo;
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
    public class PacienteSyletroController : ControllerBase
    {
        private IPacienteSyletroService _paciente;
        private readonly PacienteSyletroConverter _pacienteSyletroConverter;
        public PacienteSyletroController(IPacienteSyletroService paciente)
        {
            _paciente = paciente;
            _pacienteSyletroConverter = new PacienteSyletroConverter();
        }
        [HttpPost]
        [Route("~/api/syletro/paciente")]
        public ActionResult<string> Enviar(PacienteSyletroList pacientes, [FromQuery] string login, [FromHeader] string senha, [FromQuery] string dominio)
        {
            try
            {
                // The credentials are built once from query and header values and attached to the
                // items first, because ParseList converts the items as they stand at call time.
                PopulateDtoLogin(pacientes, new DTODadosLogin
                {
                    Dominio = dominio,
                    Login = login,
                    Senha = senha
                });
                // The service receives the converted list, not the request's PacienteSyletroList,
                // and its result is not returned to the client.
                _paciente.Enviar(_pacienteSyletroConverter.ParseList(pacientes.ListDePacientes));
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

        private void PopulateDtoLogin(PacienteSyletroList pacientes, DTODadosLogin dtoLogin)
        {
            // Every paciente ends up pointing at the same DTODadosLogin.
            pacientes.ListDePacientes.ForEach(i =>
            {
                i.DtoLogin = dtoLogin;
            });
        }
    }

}
