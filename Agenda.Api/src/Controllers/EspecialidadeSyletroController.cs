/*
 * Receives a batch of especialidades for Syletro, stamps every item with login data taken from the
 * request, converts the batch with EspecialidadeSyletroConverter and passes the result to
 * IEspecialidadeSyletroService.Enviar. A SmartExcecao becomes a 400 carrying its Data dictionary,
 * and any other exception becomes a 400 carrying only its message.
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
    public class EspecialidadeSyletroController : ControllerBase
    {
        private IEspecialidadeSyletroService _servico;
        private readonly EspecialidadeSyletroConverter _especialidadeSyletroConverter;
        public EspecialidadeSyletroController(IEspecialidadeSyletroService servico)
        {
            _servico = servico;
            // The converter is created here rather than injected; only the service comes from the
            // container.
            _especialidadeSyletroConverter = new EspecialidadeSyletroConverter();
        }
        /// <summary>
        /// The leading ~ makes the route absolute, so this is POST /api/syletro/especialidade, not
        /// a path under api/EspecialidadeSyletro.
        /// </summary>
        [HttpPost]
        [Route("~/api/syletro/especialidade")]
        public ActionResult<string> Enviar(EspecialidadeSyletroList especialidades, [FromQuery] string login, [FromHeader] string senha, [FromQuery] string dominio)
        {
            try
            {
                // Login and dominio come from the query string, senha from a header and the list
                // from the body. Credentials are attached before ParseList runs, so the converter
                // receives items that already carry them.
                PopulateDtoLogin(especialidades, new DTODadosLogin
                {
                    Dominio = dominio,
                    Login = login,
                    Senha = senha
                });
                _servico.Enviar(_especialidadeSyletroConverter.ParseList(especialidades.ListDeEspecialidades));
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

        private void PopulateDtoLogin(EspecialidadeSyletroList especialidades, DTODadosLogin dtoLogin)
        {
            // The same DTODadosLogin is assigned to each item, so every item in one request
            // carries identical credentials.
            especialidades.ListDeEspecialidades.ForEach(i =>
            {
                i.DtoLogin = dtoLogin;
            });
        }
    }

}
