/*
 * Accepts a batch of exames on POST /api/syletro/exame, copies the caller's login, senha and
 * dominio onto each item, converts the list with ExameSyletroConverter and hands it to
 * IExameSyletroService.Enviar. Success returns an empty 200. A SmartExcecao yields a 400 with its
 * Data, and any other exception yields a 400 with its message.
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
    public class ExameSyletroController : ControllerBase
    {
        private IExameSyletroService _servico;
        private readonly ExameSyletroConverter _exameSyletroConverter;
        public ExameSyletroController(IExameSyletroService servico)
        {
            _servico = servico;
            _exameSyletroConverter = new ExameSyletroConverter();
        }
        [HttpPost]
        [Route("~/api/syletro/exame")]
        public ActionResult<string> Enviar(ExameSyletroList exames, [FromQuery] string login, [FromHeader] string senha, [FromQuery] string dominio)
        {
            try
            {
                // Must run before ParseList: the credentials are set on the incoming items, so the
                // converted list is built from items that already hold them.
                PopulateDtoLogin(exames, new DTODadosLogin
                {
                    Dominio = dominio,
                    Login = login,
                    Senha = senha
                });
                // Nothing from Enviar is returned; the client only learns success or failure
                // through the status code.
                _servico.Enviar(_exameSyletroConverter.ParseList(exames.ListDeExames));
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

        private void PopulateDtoLogin(ExameSyletroList exames, DTODadosLogin dtoLogin)
        {
            // Every exame receives the one DTODadosLogin built for this request.
            exames.ListDeExames.ForEach(i =>
            {
                i.DtoLogin = dtoLogin;
            });
        }
    }

}
