/*
 * Serves the v1 endpoints used by the SolleVio integration: a health check, schedule lookup,
 * booking intake, cancellations, status updates, plan and coverage queries, service matching,
 * reservations and provider image requests. The routes start with ~ so they bypass the class-level
 * api/[controller] template. Booking bodies for consultas, exames and vacinas are checked,
 * re-serialized to JSON with Newtonsoft and passed to adicionarFila with a type label, and the
 * action answers 202. Cancellations are awaited, and the lookup and reservation actions return the
 * service result as a 200 body. Errors appear as 400 with a SmartExcecao's Data or, where the
 * action catches it, an exception message.
 */
using Agenda.Modelo;
using Agenda.Modelo.SolleVio;
using Agenda.Servicos;
using Agenda.Servicos.Interfaces;
using Comum;
using Microsoft.AspNetCore.Authorization;
using Microsoft.AspNetCore.Mvc;
using Newtonsoft.Json;
using System;
using System.Threading.Tasks;

namespace Agenda.Api.Controllers
{
    [Route("api/[controller]")]
    [ApiController]
    public class SolleVioController : ControllerBase
    {
        /// <summary>
        /// This service sits behind every action in the controller and is supplied through the
        /// constructor.
        /// </summary>
        private ISolleVioServico solleVioServico;
        private IProcedimentoServico procedimentoServico;
        public SolleVioController(ISolleVioServico solleVioServico, IProcedimentoServico procedimentoServico)
        {
            this.solleVioServico = solleVioServico;
            this.procedimentoServico = procedimentoServico;
        }
        

        [HttpGet]
        [Route("~/v1/instituicao/{codigoInstituicao}/healthCheck")]
        public ActionResult healthCheck()
        {
            return Ok();
        }


        [HttpPost]
        [Route("~/v1/horarios/consulta")]
        public ActionResult<string> HorariosAgenda(string codigoInstituicao, [FromBody] FiltroAgendaConsulta filtro)
        {
            // A missing body or an empty agenda_id gets 400 before the service is reached.
            if (filtro == null || string.IsNullOrEmpty(filtro.agenda_id))
            {
                return BadRequest("Erro filtro de agendamento nulo ou vazio");
            }
            try
            {
                var jsonResult = solleVioServico.Horarios(filtro);
                // Content writes the string returned by Horarios unchanged as the body, labelled
                // application/json.
                return Content(jsonResult, "application/json");
            }
            catch (SmartExcecao e)
            {
                // Only SmartExcecao is caught here; any other exception propagates out of the
                // action.
                return BadRequest(e.Data);
            }
        }

        [HttpPost]
        [Route("~/v1/agendamento/consulta")]
        public ActionResult AgendarConsulta(string codigoInstituicao, [FromBody] AgendamentoConsulta agendamentoConsulta)
        {
            // The @ prefix allows the C# keyword event to be used as a member name; a booking with
            // no event value gets 400.
            if (agendamentoConsulta == null || string.IsNullOrEmpty(agendamentoConsulta.@event))
            {
               return BadRequest("Erro mensagem de agendamento nula ou vazia");
            }
            try
            {
                string jsonStringMensagem = JsonConvert.SerializeObject(agendamentoConsulta);
                
                // The re-serialized body is queued under the label AgendamentoConsulta, and 202 is
                // returned once adicionarFila returns without throwing.
                solleVioServico.adicionarFila(jsonStringMensagem, "AgendamentoConsulta");
                return Accepted();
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

        /// <summary>
        /// Recebe as solicitações de atualizações para o SolleVio
        /// </summary>
        /// <param name="codigoInstituicao"></param>
        /// <param name="solicitacao"></param>
        /// <returns></returns>
        [HttpPost]
        [Route("~/v1/instituicao/{codigoInstituicao}/solicitacao")]
        public ActionResult<string> Post(string codigoInstituicao, [FromBody] Solicitacao solicitacao)
        {
            // Both branches assign this value, so the action has a single return point.
            ActionResult<string> retorno;
            //valida se o tipo de solicitacao existe dentro do dominio do ENUM (Algumas solicitacoes o SmartSyletro estava criando fora do dominio).
            if (ModelState.IsValid)
            {
                try
                {
                    // Success answers 200 with no body; only SmartExcecao is caught, so other
                    // exceptions propagate.
                    solleVioServico.solicitacao(codigoInstituicao, solicitacao);
                    retorno = Ok();
                }
                catch (SmartExcecao ex)
                {
                    retorno = BadRequest(ex.Data);
                }
            }
            else
            {
                // The SmartExcecao is created only for its Data payload, which carries code
                // ERRSOLIC001; it is never thrown.
                retorno = BadRequest((new SmartExcecao("ERRSOLIC001", "Tipo de solicitação inválida")).Data);
            }
            return retorno;
        }

        [HttpPost]
        [Route("~/v1/instituicao/{codigoInstituicao}/agendamento/exame")]
        public ActionResult<string> Post(string codigoInstituicao, [FromBody] AgendamentoExame agendamentoExame)
        {
            // A body and a codigoAgendamento are required, and protocolo may be empty only when
            // tipo is exactly guia_unidade; for example, tipo guia_unidade with no protocolo
            // passes, while tipo guia with no protocolo gets 400.
            if (agendamentoExame == null || string.IsNullOrEmpty(agendamentoExame.codigoAgendamento) ||  ((string.IsNullOrEmpty(agendamentoExame.protocolo))&&(agendamentoExame.tipo!="guia_unidade")))
            {
               return BadRequest("Erro código de agendamento ou protocolo do exame nulo ou vazio");
            }
            try
            {
                string jsonStringMensagem = JsonConvert.SerializeObject(agendamentoExame);
                // The message is queued under the label AgendamentoExame, so whatever reads the
                // queue can tell it apart from consulta and vacina messages.
                solleVioServico.adicionarFila(jsonStringMensagem, "AgendamentoExame");
                return Accepted();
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

        /// <summary>
        /// Runs the same check and cancellation as CancelaAgendamentoExame, reached through HTTP
        /// DELETE with a JSON body.
        /// </summary>
        [HttpDelete]
        [Route("~/v1/instituicao/{codigoInstituicao}/agendamento/exame")]
        public async Task<ActionResult> DeleteExame(string codigoInstituicao, [FromBody] CancelaAgendamento cancelaAgendamentoExame)
        {
            // The route code must equal the body's codigoInstituicao under an ordinal,
            // case-sensitive comparison; for example, route 12 with body 012 is rejected.
            if (string.IsNullOrEmpty(codigoInstituicao) || codigoInstituicao != cancelaAgendamentoExame.codigoInstituicao)
            {
                return BadRequest(new { message = "Parâmetro código instituição inválido." });
            }
            try
            {
                // The call is awaited, so 202 is sent only after cancelarAgendamento completes,
                // and any exception it raises is caught below and mapped to 400.
                await solleVioServico.cancelarAgendamento(cancelaAgendamentoExame);
                return Accepted();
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

        /// <summary>
        /// A POST route that runs exactly the checks and the service call of DeleteExame.
        /// </summary>
        [HttpPost]
        [Route("~/v1/instituicao/{codigoInstituicao}/cancela-agendamento/exame")]
        public async Task<ActionResult> CancelaAgendamentoExame(string codigoInstituicao, [FromBody] CancelaAgendamento cancelaAgendamentoExame)
        {
            if (string.IsNullOrEmpty(codigoInstituicao) || codigoInstituicao != cancelaAgendamentoExame.codigoInstituicao)
            {
                return BadRequest(new { message = "Parâmetro código instituição inválido." });
            }
            try
            {
                await solleVioServico.cancelarAgendamento(cancelaAgendamentoExame);
                return Accepted();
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

        [HttpPost]
        [Route("~/v1/instituicao/{codigoInstituicao}/agendamento/vacina")]
        public ActionResult<string> Post(string codigoInstituicao, [FromBody] AgendamentoVacina agendamentoVacina)
        {
            // The same rule as the exame booking applies: protocolo may be empty only when tipo
            // equals guia_unidade.
            if (agendamentoVacina == null || string.IsNullOrEmpty(agendamentoVacina.codigoAgendamento) || ((string.IsNullOrEmpty(agendamentoVacina.protocolo))&& (agendamentoVacina.tipo != "guia_unidade")))
            {
               return BadRequest("Erro código de agendamento ou protocolo da vacina nulo ou vazio");
            }
            try
            {
                string jsonStringMensagem = JsonConvert.SerializeObject(agendamentoVacina);
                // The message is queued under the label AgendamentoVacina, with the same 202 reply
                // as the other booking actions.
                solleVioServico.adicionarFila(jsonStringMensagem, "AgendamentoVacina");
                return Accepted();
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

        /// <summary>
        /// Exames and vacinas share the CancelaAgendamento type and the same cancelarAgendamento
        /// call, so the service is not told which route was used.
        /// </summary>
        [HttpDelete]
        [Route("~/v1/instituicao/{codigoInstituicao}/agendamento/vacina")]
        public async Task<ActionResult> DeleteVacina(string codigoInstituicao, [FromBody] CancelaAgendamento cancelaAgendamentoVacina)
        {
            if (string.IsNullOrEmpty(codigoInstituicao) || codigoInstituicao != cancelaAgendamentoVacina.codigoInstituicao)
            {
                return BadRequest(new { message = "Parâmetro código instituição inválido." });
            }
            try
            {
                await solleVioServico.cancelarAgendamento(cancelaAgendamentoVacina);
                return Accepted();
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

        /// <summary>
        /// A POST route with the same institution-code check and service call as DeleteVacina.
        /// </summary>
        [HttpPost]
        [Route("~/v1/instituicao/{codigoInstituicao}/cancela-agendamento/vacina")]
        public async Task<ActionResult> CancelaAgendamentoVacina(string codigoInstituicao, [FromBody] CancelaAgendamento cancelaAgendamentoVacina)
        {
            if (string.IsNullOrEmpty(codigoInstituicao) || codigoInstituicao != cancelaAgendamentoVacina.codigoInstituicao)
            {
                return BadRequest(new { message = "Parâmetro código instituição inválido." });
            }
            try
            {
                await solleVioServico.cancelarAgendamento(cancelaAgendamentoVacina);
                return Accepted();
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

        [HttpPost]
        [Route("~/v1/instituicao/{codigoInstituicao}/statusAgendamento")]
        public ActionResult<string> Post([FromBody] StatusAgendamento statusAgendamento)
        {
            try
            {
                // An empty string goes in as the second argument, and whatever
                // enviarStatusAgendamento returns becomes the 200 body.
                return Ok(solleVioServico.enviarStatusAgendamento(statusAgendamento, "",statusAgendamento.codigoInstituicao));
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

        /// <summary>
        /// Obtém os horários da instituição
        /// </summary>
        /// <param name="codigoInstituicao"></param>
        /// <param name="filtroHorarios"></param>  
        /// <param name="origem"></param>  
        /// <returns></returns>
        [HttpPost]
        [Route("~/v1/instituicao/{codigoInstituicao}/horarios/busca")]
        public ActionResult<string> Post(string codigoInstituicao, [FromBody] FiltroHorarios filtroHorarios, string origem)
        {
            try
            {
                // A missing localidade is replaced with one whose cep is empty, so
                // consultarHorarios receives a localidade object; a null body throws on this
                // access and falls to the general catch as a 400.
                if(filtroHorarios.localidade == null)
                    filtroHorarios.localidade = new LocalidadeHorarios { cep = string.Empty };
                return Ok(solleVioServico.consultarHorarios(codigoInstituicao, filtroHorarios));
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

        /// <summary>
        /// Obtém os planos da instituição
        /// </summary>
        /// <param name="codigoInstituicao"></param>
        /// <param name="codigoAns"></param>
        /// <param name="origem"></param>
        /// <param name="icp"></param>
        /// <returns></returns>
        [HttpGet]
        [Route("~/v1/instituicao/{codigoInstituicao}/planos/busca")]
        public ActionResult<string> Get(string codigoInstituicao, string codigoAns, string origem, string icp)
        {
            try
            {
                // The four values come from the route and query string with no checks in this
                // action, and the result of consultarPlanos is returned as it is.
                return Ok(solleVioServico.consultarPlanos(codigoInstituicao, codigoAns, origem, icp));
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

        /// <summary>
        /// Valida se o exame tem cobertura
        /// </summary>
        /// <param name="codigoInstituicao"></param>
        /// <param name="codigoUnidade"></param>
        /// <param name="codigoConvenio"></param>
        /// <param name="codigoPlano"></param>
        /// <param name="filtroExamesCobertura"></param>
        /// <param name="origem"></param>
        /// <returns></returns>
        [HttpPost]
        [Route("~/v1/instituicao/{codigoInstituicao}/exames/cobertura")]
        public ActionResult<string> Post(string codigoInstituicao, string codigoUnidade, string codigoConvenio, string codigoPlano, [FromBody] string[] filtroExamesCobertura, string origem)
        {
            try {
                // Only the exam codes arrive in the body, as a JSON array of strings; the unit,
                // convênio, plan and origem values come from the query string.
                var retorno = solleVioServico.validarCobertura(codigoInstituicao,codigoUnidade,codigoConvenio,codigoPlano,filtroExamesCobertura,origem);
                return Ok(retorno);
            }catch (SmartExcecao ex){
                return BadRequest(ex.Data);
            }catch (Exception e){
                return BadRequest(e.Message);
            }
        }

        /// <summary>
        /// Valida se o endereço tem cobertura
        /// </summary>
        /// <param name="codigoInstituicao"></param>
        /// <param name="u">Código da unidade</param>
        /// <param name="cep"></param>
        /// <param name="origem"></param>
        /// <returns></returns>
        [HttpGet]
        [Route("~/v1/instituicao/{codigoInstituicao}/cobertura")]
        public ActionResult<string> GetCob(string codigoInstituicao, string u, string cep, string origem)
        {
            try {
                // The result of validarCoberturaCEP is returned unchanged as the 200 body; a
                // SmartExcecao becomes a 400 with its Data.
                return Ok(solleVioServico.validarCoberturaCEP(codigoInstituicao,u , cep, origem) );
            }catch (SmartExcecao ex){
                return BadRequest(ex.Data);
            }catch (Exception e){
                return BadRequest(e.Message);
            }
        }

        /// <summary>
        /// Para identificar serviços do smart nas instituições parceiras
        /// </summary>
        /// <param name="codigoInstituicao"></param>
        /// <param name="nome"></param>
        /// <param name="tipo"></param> {E:exame; C:especialidade}
        /// <param name="smk_cod"></param>
        /// <param name="smk_tipo"></param> {E:exame; C:especialidade}    
        /// <returns></returns>
        [HttpGet]
        [Route("~/v1/instituicao/{codigoInstituicao}/servicos/match")]
         public ActionResult<string> Get(string codigoInstituicao, string nome, string tipo, string smk_cod, string smk_tipo)
         {
             // Uses the same single-return pattern and ERRSOLIC001 fallback as the solicitacao
             // action.
             ActionResult<string> retorno;
             if (ModelState.IsValid)
             {
                 try
                 {
                     // Nothing from validarMatchServicos is passed back; success answers 202 with
                     // no body.
                     solleVioServico.validarMatchServicos(codigoInstituicao, nome, tipo, smk_cod, smk_tipo);
                     retorno = Accepted();
                 }
                 catch (SmartExcecao ex)
                 {
                     retorno = BadRequest(ex.Data);
                 }
             }
             else
             {
                 retorno = BadRequest((new SmartExcecao("ERRSOLIC001", "Tipo de solicitação inválida")).Data);
             }
             return retorno;
         }
        /// <summary>
        /// Envia as informações da reserva do exame na instituição no smart
        /// </summary>
        /// <param name="codigoInstituicao"></param>
        /// <param name="reservaExame"></param>
        /// <returns></returns>
         [HttpPost]
         [Route("~/v1/instituicao/{codigoInstituicao}/reserva/v1/exames")]
         public ActionResult<string> Post(string codigoInstituicao, [FromBody] ReservaExame reservaExame)
         {
            try
            {
                // The result of reservarExame, called with the route's institution code, becomes
                // the 200 body.
                return Ok(solleVioServico.reservarExame(codigoInstituicao, reservaExame));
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
        /// <summary>
        /// Envia as informações da reserva da vacina na instituição no smart
        /// </summary>
        /// <param name="codigoInstituicao"></param>
        /// <param name="reservaVacina"></param>
        /// <returns></returns>
         [HttpPost]
         [Route("~/v1/instituicao/{codigoInstituicao}/reserva/v1/vacinas")]
         public ActionResult<string> Post(string codigoInstituicao, [FromBody] ReservaVacina reservaVacina)
         {
            try
            {
                // Mirrors the exame reservation, but calls reservarVacina for the vacina body.
                return Ok(solleVioServico.reservarVacina(codigoInstituicao, reservaVacina));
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
        /// <summary>
        /// Envia a solicitação da imagem do prestador à instituição
        /// </summary>
        /// <param name="psv_cod"></param>
        /// <param name="psv_img_cod_foto"></param>
        /// <returns></returns>
         [HttpGet]
         [Route("~/v1/instituicao/{codigoInstituicao}/prestador/imagem/upload")]
         public ActionResult<string> Get(long psv_cod, long psv_img_cod_foto)
         {
             // psv_cod and psv_img_cod_foto bind from the query string as long values, and the
             // route's codigoInstituicao is not bound.
             ActionResult<string> retorno;
             if (ModelState.IsValid)
             {
                 try
                 {
                     // Success answers 202 with no body; exceptions other than SmartExcecao are
                     // not caught here.
                     solleVioServico.enviarImagemPrestador(psv_cod, psv_img_cod_foto);
                     retorno = Accepted();
                 }
                 catch (SmartExcecao ex)
                 {
                     retorno = BadRequest(ex.Data);
                 }
             }
             else
             {
                 // An invalid ModelState reuses the ERRSOLIC001 payload, even though this request
                 // is about an image rather than a solicitação.
                 retorno = BadRequest((new SmartExcecao("ERRSOLIC001", "Tipo de solicitação inválida")).Data);
             }
             return retorno;
         }
    }
}
