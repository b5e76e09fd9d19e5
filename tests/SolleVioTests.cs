/*
 * Runs the SolleVio and Syletro routes of the API in memory and checks their effects outside the
 * process. These are messages queued in RabbitMQ on localhost, topics and SOAP operations recorded
 * by the local SolleVio/Syletro server, and blobs written to Azurite. Most requests go without a
 * session token; the Syletro sends add token and password headers. The constructor loads the
 * back-office component type and starts the local server before it creates the client. Work the
 * API finishes after answering is waited for with Contexto.Esperar.
 */
using Agenda.Api;
using Azure.Storage.Blobs;
using Microsoft.AspNetCore.Mvc.Testing;
using RabbitMQ.Client;
using System;
using System.Linq;
using System.Net;
using System.Net.Http;
using Xunit;

namespace Agenda.Tests
{
    /// <summary>
    /// The SolleVio and Syletro jobs of the API, which reach the SolleVio/Syletro stand-in, the
    /// RabbitMQ queues and Azurite.
    /// </summary>
    public class SolleVioTests : IClassFixture<WebApplicationFactory<Startup>>
    {
        /// <summary>
        /// Institution prefix for most routes. The cancellation test shows that the institution
        /// code in the body must match it.
        /// </summary>
        private const string Instituicao = "/v1/instituicao/INST01";
        private readonly HttpClient cliente;

        public SolleVioTests(WebApplicationFactory<Startup> fabrica)
        {
            _ = Contexto.Criar();
            Servidores.IniciarSolleVio();
            cliente = fabrica.CreateClient();
        }

        /// <summary>
        /// Always sends without the session token header.
        /// </summary>
        private (HttpStatusCode, string) Chamar(string metodo, string url, string corpo = null)
        {
            return Contexto.Chamar(cliente, metodo, url, corpo, false);
        }

        [Fact]
        public void HealthCheckResponde()
        {
            Assert.Equal(HttpStatusCode.OK, Chamar("GET", Instituicao + "/healthCheck").Item1);
        }

        [Fact]
        public void HorariosDeConsultaPorDiaComDuracaoHerdada()
        {
            // Three days for one doctor. The first day comes back with no slots, and slot 8102
            // gets a duration of 30.0 although the request names none.
            var (status, corpo) = Chamar("POST", "/v1/horarios/consulta", "{\"agenda_id\":\"55\",\"location_id\":\"12\",\"doctor_id\":\"501\",\"start_date\":\"2026-12-20\",\"end_date\":\"2026-12-22\"}");

            Assert.Equal(HttpStatusCode.OK, status);
            Assert.Contains("{\"date\":\"2026-12-20\",\"slots\":[]}", corpo);
            Assert.Contains("{\"start\":\"09:30\",\"end\":\"10:00\",\"duration\":30.0,\"horarioId\":8102}", corpo);
            // A body with only the location is refused with 400.
            Assert.Equal(HttpStatusCode.BadRequest, Chamar("POST", "/v1/horarios/consulta", "{\"location_id\":\"12\"}").Item1);
        }

        /// <summary>
        /// Each row gives a route, the queue it fills, a complete message and one missing required
        /// fields; only the complete one may be queued.
        /// </summary>
        [Theory]
        [InlineData("/v1/agendamento/consulta", "AgendamentoConsulta", "{\"event\":\"appointment.created\",\"data\":{\"id\":\"ag-fila\"}}", "{\"data\":{\"id\":\"ag-fila\"}}")]
        [InlineData(Instituicao + "/agendamento/exame", "AgendamentoExame", "{\"codigoUnidade\":\"12\",\"codigoAgendamento\":\"ag-fila\",\"protocolo\":\"P1\",\"tipo\":\"0\"}", "{\"codigoUnidade\":\"12\",\"tipo\":\"0\"}")]
        [InlineData(Instituicao + "/agendamento/vacina", "AgendamentoVacina", "{\"codigoUnidade\":\"12\",\"codigoAgendamento\":\"ag-fila\",\"tipo\":\"guia_unidade\"}", "{\"codigoUnidade\":\"12\",\"protocolo\":\"P1\"}")]
        public void AgendamentoVaiParaAFila(string url, string fila, string mensagem, string mensagemIncompleta)
        {
            using IModel canal = Servidores.CanalRabbit();
            // Declares the queue durable so it exists before the API publishes, then purges it so
            // the reads below see only this test's message.
            canal.QueueDeclare(fila, true, false, false, null);
            canal.QueuePurge(fila);

            // The route answers 202. BasicGet with autoAck removes the message, so the queue is
            // empty again before the incomplete message is sent.
            Assert.Equal(HttpStatusCode.Accepted, Chamar("POST", url, mensagem).Item1);
            Assert.Contains("ag-fila", Servidores.RetirarDaFila(canal, fila));
            Assert.Equal(HttpStatusCode.BadRequest, Chamar("POST", url, mensagemIncompleta).Item1);
            // A 400 answer must leave nothing in the queue.
            Assert.Null(Servidores.RetirarDaFila(canal, fila));
        }

        [Fact]
        public void CancelamentoConfereAInstituicao()
        {
            string cancela = "{\"codigoInstituicao\":\"INST01\",\"codigoUnidade\":\"12\",\"codigoAgendamento\":\"AG-CANCEL\"}";
            using var captura = new CapturaConsole();

            // The POST and DELETE cancellation routes must each print one CancelaAgendamento call,
            // so exactly two appear in the captured output.
            Assert.Equal(HttpStatusCode.Accepted, Chamar("POST", Instituicao + "/cancela-agendamento/exame", cancela).Item1);
            Assert.Equal(HttpStatusCode.Accepted, Chamar("DELETE", Instituicao + "/agendamento/vacina", cancela).Item1);
            Assert.Equal(2, captura.Texto.Split("CancelaAgendamento(").Length - 1);
            // A different institution code in the body is answered with a message containing
            // 'inválido'.
            Assert.Contains("inválido", Chamar("POST", Instituicao + "/cancela-agendamento/vacina", cancela.Replace("INST01", "OUTRA")).Item2);
        }

        [Theory]
        [InlineData("UNIDADES", "publicarUnidades", "\"latitude\":-23.5614")]
        [InlineData("UNIDADES_EXAMES", "unidade.publicarExames", "\"restricao\":\"IDADE\"")]
        [InlineData("UNIDADES_VACINAS", "unidade.publicarVacinas", "\"preco\":89.9")]
        [InlineData("UNIDADES_CONVENIOS", "unidade.publicarConvenios", "\"codigoANS\":\"123456\"")]
        public void SolicitacaoPublicaNoBarramento(string tipo, string topico, string esperado)
        {
            // Counts the topic's messages first, so a new one can be told from earlier runs. The
            // publish happens after the 200 answer, hence the polling.
            int antes = Servidores.Recebidos(topico).Length;

            Assert.Equal(HttpStatusCode.OK, Chamar("POST", Instituicao + "/solicitacao", "{\"tipo\":\"" + tipo + "\"}").Item1);
            Assert.True(Contexto.Esperar(() => Servidores.Recebidos(topico).Length > antes));
            Assert.Contains(esperado, Servidores.Recebidos(topico).Last());
        }

        [Fact]
        public void SolicitacaoDeTipoInvalidoERecusada()
        {
            // PACIENTES is not an accepted type, and the answer carries ERRSOLIC001.
            Assert.Contains("ERRSOLIC001", Chamar("POST", Instituicao + "/solicitacao", "{\"tipo\":\"PACIENTES\"}").Item2);
        }

        [Fact]
        public void StatusDoAgendamentoPublicadoComRastreio()
        {
            var (status, corpo) = Chamar("POST", Instituicao + "/statusAgendamento", "{\"codigoInstituicao\":\"INST01\",\"codigoAgendamento\":\"AG-STATUS\",\"status\":\"confirmado\"}");

            Assert.Equal(HttpStatusCode.OK, status);
            // The answer carries a tracking id, and the status must reach the bus.
            Assert.Contains("idRastreio", corpo);
            Assert.Contains(Servidores.Recebidos("agendamento.publicarStatus"), m => m.Contains("AG-STATUS"));
        }

        /// <summary>
        /// Exams with tipoAgendamento 0 and 1 give different slot ids, a vaccine gives its own, and
        /// type 2 returns the next available date instead.
        /// </summary>
        [Theory]
        [InlineData("[\"2001\"],\"vacinas\":[],\"tipoAgendamento\":\"0\"", "\"horarioId\":7701")]
        [InlineData("[\"2001\"],\"vacinas\":[],\"tipoAgendamento\":\"1\"", "\"horarioId\":7702")]
        [InlineData("[],\"vacinas\":[\"3001\"],\"tipoAgendamento\":\"0\"", "\"horarioId\":7801")]
        [InlineData("[\"2001\"],\"vacinas\":[],\"tipoAgendamento\":\"2\"", "\"proximaDataDisponivel\":\"28-12-2026\"")]
        public void BuscaDeHorariosSegueOTipoDeAgendamento(string servicos, string esperado)
        {
            // servicos is spliced in as the exams array followed by the vaccines and
            // tipoAgendamento properties, which closes the filter body.
            string filtro = "{\"codigoUnidade\":\"12\",\"localidade\":{\"cep\":\"01310100\"},\"origem\":\"0\",\"exames\":" + servicos + "}";

            Assert.Contains(esperado, Chamar("POST", Instituicao + "/horarios/busca", filtro).Item2);
        }

        [Fact]
        public void CoberturasEPlanos()
        {
            Assert.Contains("APARTAMENTO", Chamar("GET", Instituicao + "/planos/busca?codigoAns=123456&origem=marketplace&icp=1").Item2);
            // Of the two exams posted, 2002 must come back uncovered. The coverage route answers
            // true for one CEP and false for the other.
            Assert.Contains("{\"id\":\"2002\",\"coberto\":false", Chamar("POST", Instituicao + "/exames/cobertura?codigoUnidade=12&codigoConvenio=10&codigoPlano=1&origem=marketplace", "[\"2001\",\"2002\"]").Item2);
            Assert.Contains("true", Chamar("GET", Instituicao + "/cobertura?u=12&cep=01310100&origem=marketplace").Item2);
            Assert.Contains("false", Chamar("GET", Instituicao + "/cobertura?u=12&cep=99999999&origem=marketplace").Item2);
        }

        [Fact]
        public void MatchDeServicoRegistraATabelaPadrao()
        {
            using var captura = new CapturaConsole();

            // The match is acknowledged with 202, and the registering call, with table id
            // 40304361, is read from the printed output.
            Assert.Equal(HttpStatusCode.Accepted, Chamar("GET", Instituicao + "/servicos/match?nome=hemograma&tipo=exame&smk_cod=2001&smk_tipo=EXAME").Item1);
            Assert.Contains("RegistrarMatchTabelaPadraoServicos(", captura.Texto);
            Assert.Contains("\"id\":\"40304361\"", captura.Texto);
        }

        [Fact]
        public void ReservasDeExameEVacina()
        {
            // SERVICO is renamed to exame or vacina so that one body serves both reservations; the
            // exam reservation must include a collection fee of 25.5.
            string reserva = "{\"codigoUnidade\":\"12\",\"origem\":\"0\",\"paciente\":{\"nome\":\"MARIA\",\"dataNascimento\":\"1985-04-12\"},\"SERVICO\":{\"codigo\":\"2001\",\"dataHora\":\"2026-12-21T07:00:00\"}}";

            Assert.Contains("\"taxaColeta\":25.5", Chamar("POST", Instituicao + "/reserva/v1/exames", reserva.Replace("SERVICO", "exame")).Item2);
            Assert.Contains("\"protocolo\":\"VAC-2026-0001\"", Chamar("POST", Instituicao + "/reserva/v1/vacinas", reserva.Replace("SERVICO", "vacina")).Item2);
        }

        [Fact]
        public void ImagemDoPrestadorVaiParaOStorage()
        {
            using var captura = new CapturaConsole();

            // The 202 comes before the upload finishes, so the test waits for
            // GravarUrlImagemPrestador to show up in the captured output.
            Assert.Equal(HttpStatusCode.Accepted, Chamar("GET", Instituicao + "/prestador/imagem/upload?psv_cod=501&psv_img_cod_foto=1").Item1);
            Assert.True(Contexto.Esperar(() => captura.Texto.Contains("GravarUrlImagemPrestador(")));
            // The URL is taken from the printed call, between UrlImagemPrestador= and the next
            // closing parenthesis.
            string url = captura.Texto.Split("UrlImagemPrestador=")[1].Split(')')[0];
            Assert.StartsWith("http://127.0.0.1:10000/devstoreaccount1/agenda/", url);
            // The blob name is the URL without the container prefix. The stored bytes must start
            // with the PNG signature.
            var blob = new BlobServiceClient("UseDevelopmentStorage=true").GetBlobContainerClient("agenda")
                .GetBlobClient(url.Substring("http://127.0.0.1:10000/devstoreaccount1/agenda/".Length));
            Assert.Equal(new byte[] { 0x89, (byte)'P', (byte)'N', (byte)'G' }, blob.DownloadContent().Value.Content.ToArray().Take(4));
        }

        /// <summary>
        /// Each row gives a Syletro route, the JSON list it takes, the SOAP operation the server
        /// records and a fragment of the XML item that must appear.
        /// </summary>
        [Theory]
        [InlineData("plano", "{\"ListDePlanos\":[{\"CodigoConvenio\":\"10\",\"CodigoPlano\":\"1\",\"Descricao\":\"ENFERMARIA\"}]}", "CadastroPlano", "<codigoPlano>1</codigoPlano>")]
        [InlineData("medico", "{\"ListDeMedicos\":[{\"CodigoMedico\":\"501\",\"Nome\":\"ANA SOUZA\",\"Sexo\":2}]}", "CadastroMedico", "<nome>ANA SOUZA</nome><sexo>2</sexo>")]
        [InlineData("paciente", "{\"ListDePacientes\":[{\"CodigoPaciente\":123456,\"Nome\":\"MARIA SILVA\",\"Peso\":61.5}]}", "CadastroPaciente", "<peso>61.5</peso>")]
        [InlineData("exame", "{\"ListDeExames\":[{\"CodigoExame\":\"2001\",\"Descricao\":\"HEMOGRAMA\"}]}", "CadastroExame", "<descricao>HEMOGRAMA</descricao>")]
        [InlineData("sinonimos", "{\"ListDeSinonimos\":[{\"CodigoExame\":\"2001\",\"DescricaoSinonimo\":\"HEMO\"}]}", "CadastroSinonimo", "<descricaoSinonimo>HEMO</descricaoSinonimo>")]
        [InlineData("unidade", "{\"ListDeUnidades\":[{\"CodigoUnidade\":\"12\",\"DescricaoUnidade\":\"CENTRO\"}]}", "CadastroUnidade", "<descricaoUnidade>CENTRO</descricaoUnidade>")]
        [InlineData("especialidade", "{\"ListDeEspecialidades\":[{\"CodigoEspecialidade\":\"1\",\"Descricao\":\"CARDIOLOGIA\"}]}", "CadastroEspecialidade", "<codigoEspecialidade>1</codigoEspecialidade>")]
        [InlineData("convenio", "{\"ListDeConvenios\":[{\"CodigoConvenio\":\"10\",\"Ans\":\"123456\"}]}", "CadastroConvenio", "<ans>123456</ans>")]
        public void EnvioAoSyletroLevaLoginEItens(string rota, string lista, string operacao, string esperado)
        {
            // Login and domain go in the query string, the password in the senha header and the
            // session token in the token header.
            var pedido = new HttpRequestMessage(HttpMethod.Post, "/api/syletro/" + rota + "?login=clinica&dominio=CLINICA")
            {
                Content = new StringContent(lista, System.Text.Encoding.UTF8, "application/json")
            };
            pedido.Headers.Add("senha", "s3nha");
            pedido.Headers.Add("token", Contexto.Token);
            HttpResponseMessage resposta = cliente.SendAsync(pedido).Result;

            Assert.True(resposta.IsSuccessStatusCode, resposta.Content.ReadAsStringAsync().Result);
            string recebido = Servidores.Recebidos(operacao).Last();
            // The recorded SOAP body must carry the login and password from the request.
            Assert.Contains("<a:Login>clinica</a:Login><a:Senha>s3nha</a:Senha>", recebido);
            Assert.Contains(esperado, recebido);
            // The same request sent through Chamar, with neither token nor password, must be
            // refused with 401.
            Assert.Equal(HttpStatusCode.Unauthorized, Chamar("POST", "/api/syletro/" + rota + "?login=clinica&dominio=CLINICA", lista).Item1);
        }
    }
}
