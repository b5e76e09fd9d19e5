/*
 * Calls Agenda.Servicos classes directly, using the accessor that Contexto.Criar builds. It checks
 * what they send to the back office through Interop and MwComPlus, and what they publish to the
 * local SolleVio server. Published messages are read back with Servidores.Recebidos, and the
 * back-office calls are read from captured console output. Booking codes carry a new GUID so that
 * this run's status messages can be told apart from earlier ones.
 */
using Agenda.Modelo;
using Agenda.Modelo.SolleVio;
using Agenda.Servicos;
using Comum;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net.Http;
using System.Text.Json;
using Xunit;

namespace Agenda.Tests
{
    /// <summary>
    /// Public calls of Agenda.Servicos that no controller exposes, through the real interop and
    /// MwComPlus, against the stand-ins.
    /// </summary>
    public class ServicosTests
    {
        /// <summary>
        /// xUnit builds the class again for each test, so this runs before every test.
        /// IniciarSolleVio starts the server only once, and not at all when one already answers on
        /// its port.
        /// </summary>
        public ServicosTests()
        {
            Servidores.IniciarSolleVio();
        }

        /// <summary>
        /// The responsavel birth date is a plain date while the patient's is ISO with a time; the
        /// test below expects the responsavel date sent day/month/year.
        /// </summary>
        private static AgendamentoExame Exame(Midia[] midias)
        {
            return new AgendamentoExame
            {
                codigoUnidade = "12",
                codigoAgendamento = "AG-EX-" + Guid.NewGuid().ToString("N"),
                tipo = "1",
                plataforma = "Marketplace",
                paciente = new PacienteSolleVio { nome = "MARIA SILVA", dataNascimento = "1985-04-12T00:00:00Z" },
                responsavel = new Dependente { nome = "JOAO SILVA", dataNascimento = "1960-01-31" },
                exames = new[] { new Agenda.Modelo.SolleVio.Exame { codigo = "2001", dataHora = "2026-12-21T07:00:00Z" } },
                midias = midias
            };
        }

        /// <summary>
        /// Stores a file in the SolleVio stand-in the way the platform holds a patient's upload.
        /// </summary>
        private static string EnviarArquivo()
        {
            // Asks for a bearer token with client credentials and a subscription key, then uploads
            // logo.png as the multipart field arquivo. The id returned for the stored file is what
            // a Midia token carries.
            var http = new HttpClient { BaseAddress = new Uri("http://127.0.0.1:5100/barramento/") };
            var credenciais = new FormUrlEncodedContent(new Dictionary<string, string> { ["client_id"] = "app", ["client_secret"] = "s" });
            var pedido = new HttpRequestMessage(HttpMethod.Post, "auth/v1/token") { Content = credenciais };
            pedido.Headers.Add("Px-Subscription-Key", "chave");
            string token = JsonDocument.Parse(http.SendAsync(pedido).Result.Content.ReadAsStringAsync().Result).RootElement.GetProperty("access_token").GetString();
            http.DefaultRequestHeaders.Add("Authorization", "Bearer " + token);
            // logo.png is read from the test run's working directory.
            var formulario = new MultipartFormDataContent { { new ByteArrayContent(File.ReadAllBytes("logo.png")), "arquivo", "pedido.png" } };
            return JsonDocument.Parse(http.PostAsync("v1/arquivos", formulario).Result.Content.ReadAsStringAsync().Result).RootElement.GetProperty("id").GetString();
        }

        [Fact]
        public void AgendamentoDeExameDaFilaBaixaMidiasEConfirma()
        {
            // Only this booking's media comes from a fresh upload, so the file the service fetches
            // is this one.
            AgendamentoExame agendamento = Exame(new[] { new Midia { tipo = "pedido", token = EnviarArquivo() } });
            using var captura = new CapturaConsole();

            // Wait blocks until the whole booking is done, including fetching each media file,
            // before anything is asserted.
            new SolleVioServico(Contexto.Criar()).agendarExame(agendamento).Wait();

            // The service replaces the media token with the local file name, which must end in
            // _1.png and exist in the temp folder.
            string arquivo = agendamento.midias[0].token;
            Assert.EndsWith("_1.png", arquivo);
            Assert.True(File.Exists(Path.Combine(Path.GetFullPath(@"c:\smart\temp\"), arquivo)));
            // The printed back-office call shows tipo "1" sent as guia_domicilio and the
            // responsavel birth date as 31/01/1960.
            Assert.Contains("\"tipo\":\"guia_domicilio\"", captura.Texto);
            Assert.Contains("\"dataNascimento\":\"31/01/1960\"", captura.Texto);
            // The last status published for agendamento.publicarStatus must name this booking and
            // say confirmado.
            string status = Servidores.Recebidos("agendamento.publicarStatus").Last();
            Assert.Contains(agendamento.codigoAgendamento, status);
            Assert.Contains("\"status\":\"confirmado\"", status);
        }

        [Fact]
        public void AgendamentoDeVacinaDaFilaConfirma()
        {
            // No media and tipo "0". The App platform must be sent as auto_agendamento, and the
            // ISO vaccine time must be rewritten day/month/year with seconds.
            var agendamento = new AgendamentoVacina
            {
                codigoUnidade = "12",
                codigoAgendamento = "AG-VA-" + Guid.NewGuid().ToString("N"),
                tipo = "0",
                plataforma = "App",
                paciente = new PacienteSolleVio { nome = "MARIA SILVA" },
                responsavel = new Dependente(),
                vacinas = new[] { new Vacina { codigo = "3001", dataHora = "2026-12-21T08:00:00" } },
                midias = new Midia[0]
            };
            using var captura = new CapturaConsole();

            new SolleVioServico(Contexto.Criar()).agendarVacina(agendamento).Wait();

            Assert.Contains("Plataforma=auto_agendamento", captura.Texto);
            Assert.Contains("\"dataHora\":\"21/12/2026 08:00:00\"", captura.Texto);
            Assert.Contains(Servidores.Recebidos("agendamento.publicarStatus"), m => m.Contains(agendamento.codigoAgendamento));
        }

        [Fact]
        public void QrCodeGeradoEArmazenadoNoBarramento()
        {
            // The answer is JSON holding a url. The image fetched from it must have 'P' as its
            // second byte, as a PNG signature does, and no generated file may be left in the temp
            // folder.
            string resposta = new QrCodeServico(Contexto.Criar()).gerarQrCode("AG-QR-1").Result;

            string url = JsonDocument.Parse(resposta).RootElement.GetProperty("url").GetString();
            byte[] imagem = new HttpClient().GetByteArrayAsync(url).Result;
            Assert.Equal((byte)'P', imagem[1]);
            Assert.False(File.Exists("c:/smart/temp/qrcodeGerado_AG-QR-1.png"));
            // A full URL given as the code must also come back as a url under the local server's
            // arquivos path.
            resposta = new QrCodeServico(Contexto.Criar()).gerarQrCode("https://agenda.example/checkin/AG-QR-2").Result;
            Assert.StartsWith("http://127.0.0.1:5100/arquivos/", JsonDocument.Parse(resposta).RootElement.GetProperty("url").GetString());
        }

        [Fact]
        public void ReservasEBloqueiosDaAgenda()
        {
            var servico = new AgendaServico(Contexto.Criar());

            // The reservation returns the back office's JSON text as is. AgendarReserva parses its
            // answer into agenda id 70002 with the end time it received.
            Assert.Equal("{\"protocolo\":\"RSV-2026-0001\"}", servico.ReservarHorarioAgendamento(new Reserva { codigoUnidade = "12" }));
            AgendaConfirmarMarcacaoResposta reserva = servico.AgendarReserva(new AgendamentoReserva { protocolo = "RSV-2026-0001" });
            Assert.Equal("70002", reserva.AgendaId);
            Assert.Equal(new DateTime(2026, 12, 21, 9, 0, 0), reserva.DataAgmFim);
            Assert.Equal("Agenda bloqueada.", servico.BloquearAgenda(new AgendaBloqueio { ProfissionalId = 501 }));
            Assert.Equal("Agenda desbloqueada.", servico.DesbloquearAgenda(new AgendaDesbloqueio()));
            // With an empty Smart id the agenda is unlocked by the external id; with one set, by
            // the Smart id. The two messages tell the paths apart.
            Assert.Equal("Agenda desbloqueada pelo id externo.", servico.DesbloquearAgendaId("", "EXT-1", new AgendaDesbloqueioIdExterno()));
            Assert.Equal("Agenda desbloqueada pelo id Smart.", servico.DesbloquearAgendaId("70001", "EXT-1", new AgendaDesbloqueioIdExterno()));
        }

        [Fact]
        public void ReservaEValidacaoDeConsulta()
        {
            var servico = new SolleVioServico(Contexto.Criar());

            // Both consultation calls return the back office's JSON text unchanged.
            Assert.Equal("{\"protocolo\":\"CON-2026-0001\"}", servico.reservarConsulta("INST01", new ReservaConsulta { locationId = "12" }));
            Assert.Equal("{\"resultadoValidacao\":\"valido\"}", servico.validarDadosAgendamentoConsulta("INST01", new AgendamentoValidacaoConsulta()));
        }

        [Fact]
        public void StatusDeAutorizacaoDoConvenioPublicado()
        {
            // The arguments are unit, booking code, an empty procedure list, a check-in link and
            // the number 77. Publishing must put autorizacao_convenio and numeroCheckin in the bus
            // message.
            var status = new StatusAgendamentoAutorizacaoConvenio("12", "AG-AUT-1", new List<Procedimento>(), "http://checkin/1", 77, "");

            new SolleVioServico(Contexto.Criar()).enviarStatusAgendamentoAutorizacaoConvenio(status, "INST01").Wait();

            string publicado = Servidores.Recebidos("agendamento.publicarStatus").Last();
            Assert.Contains("\"status\":\"autorizacao_convenio\"", publicado);
            Assert.Contains("numeroCheckin", publicado);
        }

        [Fact]
        public void TaxaDeColetaDoExame()
        {
            // The collection fee for exam 2001 at this CEP, time and patient comes back as 25.5.
            Assert.Equal(25.5, new ProcedimentoServico(Contexto.Criar()).obterTaxaColeta("2001", "01310100", "2026-12-21 07:00", "123456").valorColeta);
        }

        [Fact]
        public void ErroDoBackOfficeViraSmartExcecaoSoComValidacaoLigada()
        {
            // Interop is used directly here. CancelarAgendaProtocolo with PacienteId 0 gets AGDINV
            // from the back office, and InvokePB throws it as SmartExcecao with the code in
            // Data["codigo"].
            var interop = new Interop("uof_ws_agendamento", Contexto.Token, "127.0.0.1");
            interop.Add("PacienteId", 0);

            var excecao = Assert.Throws<SmartExcecao>(() => interop.InvokePB("CancelarAgendaProtocolo"));
            Assert.Equal("AGDINV", excecao.Data["codigo"]);
            // With ValidarErro off nothing is thrown for an unknown method, and the error code
            // METINV is read back through Get("codErro").
            interop.ValidarErro = false;
            interop.InvokePB("MetodoQueNaoExiste");
            Assert.Equal("METINV", interop.Get("codErro"));
        }
    }
}
