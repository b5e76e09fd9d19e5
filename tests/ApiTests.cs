/*
 * Drives the Agenda API routes through the real Startup, hosted in memory by
 * WebApplicationFactory, and checks each status code and a fragment of the returned body. Each
 * test writes its JSON body as a string and sends it through Chamar, which adds the shared session
 * token header unless comToken is false. Dates come from today, so the period, past-date and
 * cancellation checks hold on whatever day the suite runs. The constructor calls Contexto.Criar
 * before it creates the client, so the back-office component type is loaded before the first
 * request needs it.
 */
using Agenda.Api;
using Microsoft.AspNetCore.Mvc.Testing;
using System;
using System.Net;
using System.Net.Http;
using Xunit;

namespace Agenda.Tests
{
    /// <summary>
    /// Each controller job through the real Startup, against the back-office stand-in.
    /// </summary>
    public class ApiTests : IClassFixture<WebApplicationFactory<Startup>>
    {
        /// <summary>
        /// Tomorrow as the API parses it. Periods start here because AgendaFiltro.validar throws
        /// for a start date in the past, as ModeloTests shows.
        /// </summary>
        private static readonly string amanha = DateTime.Today.AddDays(1).ToString("yyyy-MM-dd");
        /// <summary>
        /// The one procedure that Periodo puts in every period body. The free-slot assertions
        /// expect the agenda and price that come back for these ids.
        /// </summary>
        private static readonly string procedimento = "{\"ProcedimentoId\":\"1001\",\"ConvenioId\":\"10\",\"PlanoId\":\"1\",\"UnidadeId\":\"12\"}";
        /// <summary>
        /// xUnit builds the class again for every test while IClassFixture shares one factory, so
        /// each test gets its own client on the same host.
        /// </summary>
        private readonly HttpClient cliente;

        public ApiTests(WebApplicationFactory<Startup> fabrica)
        {
            // The accessor is thrown away; the call is kept only to run the component type's
            // static constructor before any request.
            _ = Contexto.Criar();
            cliente = fabrica.CreateClient();
        }

        /// <summary>
        /// Every test here sends through this method. Passing comToken as false leaves the token
        /// header off, and that is how the 401 cases are produced.
        /// </summary>
        private (HttpStatusCode, string) Chamar(string metodo, string url, string corpo = null, bool comToken = true)
        {
            return Contexto.Chamar(cliente, metodo, url, corpo, comToken);
        }

        [Fact]
        public void SessaoAbreRenovaEFinaliza()
        {
            // Login itself takes no token header; the right password must return the session token
            // issued for this user.
            var (status, corpo) = Chamar("POST", "/api/sessao", "{\"Usuario\":\"recepcao\",\"Senha\":\"agenda123\"}", false);
            Assert.Equal(HttpStatusCode.OK, status);
            Assert.Contains("a91c0e2f5b8d4c7e8f1a2b3c4d5e6f70", corpo);

            (status, corpo) = Chamar("POST", "/api/sessao", "{\"Usuario\":\"recepcao\",\"Senha\":\"errada\"}", false);
            // A wrong password is answered with 400 and the error code LOGINV in the body, not
            // with 401.
            Assert.Equal(HttpStatusCode.BadRequest, status);
            Assert.Contains("LOGINV", corpo);

            // Renewal takes the current token in the path and needs no header; the answer must
            // hold a different token.
            Assert.Contains("7c1d2e3f4a5b4c6d8e9f0a1b2c3d4e5f", Chamar("PUT", "/api/sessao/a91c0e2f5b8d4c7e8f1a2b3c4d5e6f70", null, false).Item2);
            // Closing the session with the fixed Contexto token in the header succeeds.
            Assert.Equal(HttpStatusCode.OK, Chamar("DELETE", "/api/sessao").Item1);
            // The same close without the header is refused with 401.
            Assert.Equal(HttpStatusCode.Unauthorized, Chamar("DELETE", "/api/sessao", null, false).Item1);
        }

        /// <summary>
        /// Builds an AgendaFiltro body from tomorrow to today plus dias, so Periodo(10) spans nine
        /// days and Periodo(120) spans 119, past the 90-day limit. extra is spliced in before the
        /// procedure list, so it must start with a comma.
        /// </summary>
        private static string Periodo(int dias, string extra = "")
        {
            return "{\"DataIni\":\"" + amanha + "\",\"DataFim\":\"" + DateTime.Today.AddDays(dias).ToString("yyyy-MM-dd")
                + "\"" + extra + ",\"ListaProcedimento\":[" + procedimento + "]}";
        }

        [Fact]
        public void HorariosLivresRespeitamLimiteDe90Dias()
        {
            // A ten-day period is inside the limit and must list agenda 9002, with the procedure
            // priced at 150.00.
            var (status, corpo) = Chamar("POST", "/api/agenda", Periodo(10));
            Assert.Equal(HttpStatusCode.OK, status);
            Assert.Contains("\"AgendaId\":\"9002\"", corpo);
            Assert.Contains("\"ValorProcedimento\":\"150.00\"", corpo);

            (status, corpo) = Chamar("POST", "/api/agenda", Periodo(120));
            // Beyond 90 days the route answers 400 with code PERINV.
            Assert.Equal(HttpStatusCode.BadRequest, status);
            Assert.Contains("PERINV", corpo);
            // The same valid period without the token header is refused.
            Assert.Equal(HttpStatusCode.Unauthorized, Chamar("POST", "/api/agenda", Periodo(10), false).Item1);
        }

        /// <summary>
        /// Each row gives a method, a route, a body that uses AMANHA in place of tomorrow at 08:00,
        /// and a fragment the answer must contain. Some routes appear twice, either with different
        /// ids or to check another part of the same response.
        /// </summary>
        [Theory]
        [InlineData("POST", "/api/agenda/confirmar", "{\"ConvenioId\":\"10\",\"PlanoId\":\"1\",\"DtmarcacaoIni\":\"AMANHA\",\"DtmarcacaoFim\":\"AMANHA\",\"UnidadeId\":\"12\",\"ProcedimentoId\":\"1001\",\"ProfissionalExecutanteId\":\"501\",\"PacienteId\":123456}", "\"AgendaId\":\"70001\"")]
        [InlineData("GET", "/api/agenda/confirmarPaciente/70001/ok", null, "true")]
        [InlineData("POST", "/api/agenda/ordem-procedimentos", "{\"ProcedimentoId\":[\"2001\",\"2002\"]}", "{\"ProcedimentoId\":\"2002\",\"Ordem\":2}")]
        [InlineData("POST", "/api/agenda/confirmaStatusPresencaAgendamento", "{\"Agenda\":\"70001\",\"DataConfirmacao\":\"AMANHA\",\"Usuario\":\"recepcao\",\"Aplicacao\":\"totem\",\"Status\":\"P\"}", "Presença confirmada.")]
        [InlineData("GET", "/api/convenio", null, "APARTAMENTO")]
        [InlineData("GET", "/api/convenio/particular/S", null, "\"Particular\":\"1\"")]
        [InlineData("GET", "/api/convenio/grupo", null, "Atendimento particular")]
        [InlineData("GET", "/api/especialidade", null, "DERMATOLOGIA")]
        [InlineData("GET", "/api/paciente", null, "\"PacId\":\"123456\"")]
        [InlineData("GET", "/api/paciente/buscar?cpf=52998224725", null, "maria@example.com")]
        [InlineData("POST", "/api/preparo", "{\"UnidadeId\":\"12\",\"ProcedimentoId\":[\"2001\"]}", "Jejum de 8 horas.")]
        [InlineData("POST", "/api/procedimento", "{\"ConvenioId\":\"10\",\"TipoProcedimento\":\"EXAMES\"}", "HEMOGRAMA")]
        [InlineData("POST", "/api/v2/procedimento", "{\"ConvenioId\":\"10\",\"TipoProcedimento\":\"EXAMES\"}", "\"TipoMaximo\":\"D\"")]
        [InlineData("GET", "/api/procedimento/VACINA", null, "VACINA GRIPE")]
        [InlineData("POST", "/api/profissional/executante", "{\"ProcedimentoId\":\"1001\"}", "ANA SOUZA")]
        [InlineData("POST", "/api/profissional/solicitante", "{\"NomeProfissional\":\"PEDRO\"}", "PEDRO ALVES")]
        [InlineData("POST", "/api/profissional/executante/especialidade", "{\"classe\":\"MEDICO\",\"especialidade\":\"2\",\"unidade\":\"12\",\"ProcedimentoId\":\"1002\"}", "CARLOS LIMA")]
        [InlineData("POST", "/api/profissional/executante/convenio", "{\"ProcedimentoId\":\"1001\",\"ConvenioId\":\"10\"}", "\"ProfissionalId\":\"501\"")]
        [InlineData("POST", "/api/unidade", "{\"ConvenioId\":\"10\"}", "UNIDADE CENTRO")]
        [InlineData("POST", "/api/unidade", "{\"ConvenioId\":\"10\"}", "\"Logradouro\":\"AVENIDA\"")]
        [InlineData("POST", "/api/agenda/confirmar", "{\"ConvenioId\":\"10\",\"PlanoId\":\"1\",\"DtmarcacaoIni\":\"AMANHA\",\"DtmarcacaoFim\":\"AMANHA\",\"UnidadeId\":\"12\",\"ProcedimentoId\":\"1002\",\"ProfissionalExecutanteId\":\"502\",\"PacienteId\":123456}", "\"AgendaId\":\"70003\"")]
        [InlineData("POST", "/api/v2/procedimento", "{\"ConvenioId\":\"10\",\"TipoProcedimento\":\"EXAMES\"}", "\"Idade\":{\"Minimo\":\"\",\"TipoMinimo\":\"A\",\"Maximo\":\"\"")]
        [InlineData("GET", "/api/usuario/confirma/id/4321/email/maria@example.com/data/20261213", null, "Cadastro ativado com sucesso!")]
        public void JobRespondeComOQueOServicoCalcula(string metodo, string url, string corpo, string esperado)
        {
            // Only the placeholder is replaced, so bodies without dates pass through unchanged,
            // and the ?. operator keeps a null body null for the GET rows.
            var (status, resposta) = Chamar(metodo, url, corpo?.Replace("AMANHA", amanha + "T08:00:00"));

            // The response text is the assertion message, so a failure shows what the server
            // returned.
            Assert.True(status == HttpStatusCode.OK, resposta);
            Assert.Contains(esperado, resposta);
        }

        [Fact]
        public void HorariosPorEspecialidadeExigemEspecialidade()
        {
            // Adding Especialidade to the period makes the route return agenda 9101; the same body
            // without it is 400.
            Assert.Contains("\"AgendaId\":\"9101\"", Chamar("POST", "/api/agenda/horarios/especialidade", Periodo(10, ",\"Especialidade\":\"2\"")).Item2);
            Assert.Equal(HttpStatusCode.BadRequest, Chamar("POST", "/api/agenda/horarios/especialidade", Periodo(10)).Item1);
        }

        [Fact]
        public void AgendamentosDoPacienteECancelamento()
        {
            // The period goes in the path. Giving 'ontem' in place of a date makes the route
            // answer with DTINV.
            string dataFim = DateTime.Today.AddDays(10).ToString("yyyy-MM-dd");
            Assert.Contains("UNIDADE CENTRO", Chamar("GET", "/api/agenda/" + amanha + "/" + dataFim + "?PacienteId=123456").Item2);
            Assert.Contains("DTINV", Chamar("GET", "/api/agenda/ontem/" + dataFim + "?PacienteId=123456").Item2);

            // PAC is replaced by the patient id. 123456 cancels with 200, while 0 brings back
            // AGDINV.
            string cancelar = "{\"PacienteId\":\"PAC\",\"ProcedimentoId\":\"1001\",\"ProfissionalExecutanteId\":\"501\",\"DataHora\":\"" + amanha + "T08:00:00\"}";
            Assert.Equal(HttpStatusCode.OK, Chamar("POST", "/api/agenda/cancelar", cancelar.Replace("PAC", "123456")).Item1);
            Assert.Contains("AGDINV", Chamar("POST", "/api/agenda/cancelar", cancelar.Replace("PAC", "0")).Item2);
        }

        [Fact]
        public void AgendamentoDeVacinasEnviaOArquivo()
        {
            // A vaccine booking with a 15-minute window, professional, place, patient, service and
            // address fields. The test requires only a 200 answer.
            string agendamento = "{\"AgmHini\":\"" + amanha + "T09:00:00\",\"AgmHfim\":\"" + amanha + "T09:15:00\",\"AgmMed\":501,\"AgmLoc\":\"12\",\"AgmPac\":123456,"
                + "\"AgmSmk\":\"3001\",\"AgmUsrLogin\":\"recepcao\",\"Logradouro\":\"RUA A\",\"Bairro\":\"CENTRO\",\"CEP\":\"01310100\",\"Cidade\":\"SAO PAULO\",\"Estado\":\"SP\",\"Numero\":10}";

            Assert.Equal(HttpStatusCode.OK, Chamar("POST", "/api/agenda/agendamentovacinas", agendamento).Item1);
        }

        [Fact]
        public void ArquivosSaoAnexados()
        {
            // The file travels as base64 text in Arquivo; text that does not decode makes the
            // route answer 400.
            string arquivo = "{\"NomeArquivo\":\"pedido medico\",\"TipoArquivo\":\"pdf\",\"Arquivo\":\"JVBERi0xLjQK\",\"TipoDocumento\":\"Q\"}";

            Assert.Equal(HttpStatusCode.OK, Chamar("POST", "/api/arquivo/123456", arquivo).Item1);
            // The same body is also accepted by the appointment attachment route, which takes its
            // ids in the path.
            Assert.Equal(HttpStatusCode.OK, Chamar("POST", "/api/arquivo/agendamento/1/70001/123456", arquivo).Item1);
            Assert.Equal(HttpStatusCode.BadRequest, Chamar("POST", "/api/arquivo/123456", arquivo.Replace("JVBERi0xLjQK", "não é base64")).Item1);
        }

        [Fact]
        public void UsuarioCriadoOuRecusado()
        {
            // NUMCPF is replaced for each case. One CPF is created with 201 and user id 4321, a
            // CPF that differs only in its last digit gets USRCPF, and a body without Nome is 400.
            string usuario = "{\"AtivarUsuarioPorEmail\":\"S\",\"Email\":\"maria@example.com\",\"Nome\":\"MARIA SILVA\",\"Nascimento\":\"1985-04-12\",\"Sexo\":\"F\",\"CPF\":\"NUMCPF\",\"ConvenioId\":\"10\",\"Endereco\":{}}";

            var (status, corpo) = Chamar("POST", "/api/usuario", usuario.Replace("NUMCPF", "52998224725"));
            Assert.True(HttpStatusCode.Created == status, corpo);
            Assert.Contains("\"UsuarioId\":4321", corpo);
            Assert.Contains("USRCPF", Chamar("POST", "/api/usuario", usuario.Replace("NUMCPF", "52998224724")).Item2);
            Assert.Equal(HttpStatusCode.BadRequest, Chamar("POST", "/api/usuario", usuario.Replace("\"Nome\":\"MARIA SILVA\",", "")).Item1);
        }
    }
}
