/*
 * Connects a remote scheduling service to a local back end reached through the inherited _interop
 * object. Incoming bookings, reservations, cancellations and queries for availability, plans and
 * coverage are staged as named values with _interop.Add and run with InvokePB. Their results are
 * then read back with _interop.Get, usually as XML that is mapped onto model objects. In the other
 * direction, catalogs of units, insurance agreements, exams and vaccines, plus booking statuses,
 * are built from that XML and published through a SolleVioBarramento client, while a
 * SolleVioComunicacaoDireta client confirms or cancels consultations. Most entry points first run
 * GetConfigs and build a fresh bus client with its token, because helpers read the connection
 * settings and the institution code back from _interop. A lazily opened RabbitMQ channel backs
 * adicionarFila, and when the ArmazenarJson:ativo setting is true, payloads are also written as
 * files under c:\smart\temp.
 */
using Agenda.Modelo.SolleVio;
using Agenda.Servicos.Interfaces;
using Agenda.Servicos.Settings;
using Comum;
using Microsoft.AspNetCore.Http;
using Newtonsoft.Json;
using RabbitMQ.Client;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Threading.Tasks;
using System.Web;
using System.Xml;

namespace Agenda.Servicos
{
    /// <summary>
    /// The service keeps mutable state between calls. _solleVioBarramento is replaced by whichever
    /// method last ran GetConfigs, urlLogoTipo is rewritten for each published unit, and the
    /// RabbitMQ fields are created on the first adicionarFila call. The catalog helpers
    /// (solicitacaoUnidades, solicitacaoConvenios, solicitacaoExames, solicitacaoVacinas) publish
    /// through the bus client that solicitacao builds just before calling them, so they only work
    /// after that setup.
    /// </summary>
    public class SolleVioServico : BaseServico, ISolleVioServico
    {
        /// <summary>
        /// Bus client used to publish and to look up media URLs and procedure matches. Each entry
        /// point builds a new one from the uri, scope, clientId, clientSecret and pxSubscriptionKey
        /// outputs of GetConfigs and calls GetToken before using it.
        /// </summary>
        private SolleVioBarramento _solleVioBarramento;
        private IStorageCloud storage;
        /// <summary>
        /// The factory, connection and channel are created together by
        /// criarConnectionFactoryRabbitMQ. The channel is the object on which adicionarFila
        /// declares queues and publishes.
        /// </summary>
        private ConnectionFactory factory;
        private IConnection connection;
        private IModel channel;
        /// <summary>
        /// Set to true only after the channel exists. If connecting throws, the flag stays false
        /// and the next adicionarFila call tries again.
        /// </summary>
        private bool conexaoRabbitRealizada;
        /// <summary>
        /// Holds the logo URL of the unit currently being built in solicitacaoUnidades. It is reset
        /// to null for every row, so a unit without a logo never carries the previous unit's URL.
        /// </summary>
        private string urlLogoTipo;
        /// <summary>
        /// Client for direct confirm and cancel calls on consultations.
        /// enviarStatusAgendamentoConsulta rebuilds it from its own configuration outputs, which
        /// differ from those used by the bus client.
        /// </summary>
        private SolleVioComunicacaoDireta _solleVioComunicacaoDireta;
        /// <summary>
        /// Shared generator behind gerarIdentificadorAleatorio. Random.Shared is the process-wide
        /// instance supplied by .NET, so no per-call seeding is involved.
        /// </summary>
        private static Random random = Random.Shared;

        public SolleVioServico(IHttpContextAccessor httpContextAccessor)
                             : base(httpContextAccessor, "uof_ws_agendamento")
        {
            // Runs GetConfigs once at construction, before any caller-specific codes are staged.
            // Most methods run it again after adding their own codigoInstituicao and codigoUnidade
            // values.
            _interop.InvokePB("GetConfigs", null, false);
        }

        /// <summary>
        /// Connects to a broker on localhost using the RabbitMQ:user and RabbitMQ:pass settings.
        /// With AutomaticRecoveryEnabled, the client reconnects and restores the channel after a
        /// dropped connection. Only adicionarFila calls this, and only while conexaoRabbitRealizada
        /// is false.
        /// </summary>
        private void criarConnectionFactoryRabbitMQ()
        {
            factory = new ConnectionFactory() { HostName = "localhost" };
            factory.UserName = GerenciadorConfiguracoes.AppSetting["RabbitMQ:user"];
            factory.Password = GerenciadorConfiguracoes.AppSetting["RabbitMQ:pass"];
            factory.AutomaticRecoveryEnabled = true;
            connection = factory.CreateConnection();
            channel = connection.CreateModel();
            // The flag is raised last, so it is true only when both the connection and the channel
            // were created without an exception.
            conexaoRabbitRealizada = true;
        }


        /// <summary>
        /// Returns the free slots of an agenda as a JSON AgendaConsulta. It first builds one empty
        /// DateSlots per calendar day in the requested range, then runs GetHorariosLivresBcs and
        /// places each returned XML row into the list for its day. Days with no rows stay in the
        /// result with an empty slots list.
        /// </summary>
        public string Horarios(FiltroAgendaConsulta filtroAgendaConsulta)
        {
            DateTime dataAgenda;
            // The incoming filter is written to a file before any processing, but only when the
            // ArmazenarJson:ativo setting is true.
            armazenarJson(filtroAgendaConsulta, "filtroAgendaConsultaRecebido");
            int i = 0; int dtDif = 0;
            AgendaConsulta retornoResult = new AgendaConsulta()
            {
                total_count = 0,
                time_out_reservation = 0,
                date_slots = new List<DateSlots>()
            };
            // TimeSpan.Days counts whole days only. For example, start_date at midnight on day D
            // and end_date at midnight on D+3 give 3, and the loop then adds four entries (D
            // through D+3). An end on D+2 at 18:00 gives 2, so three entries. If end_date is
            // before start_date, the difference is negative and no day is added.
            dtDif = (filtroAgendaConsulta.end_date - filtroAgendaConsulta.start_date).Days;
            for (i = 0; i <= dtDif; i++)
            {
                // Each day key is formatted yyyy-MM-dd. The lookup in the row loop uses the same
                // format, so both must stay aligned.
                retornoResult.date_slots.Add(new DateSlots { date = filtroAgendaConsulta.start_date.AddDays(i).ToString("yyyy-MM-dd"), slots = new List<Slots>() });
            }

            string retornoXML = "";

            DateTime dataHoraIni = new DateTime();
            int duracao = 0, duracaoAnterior = 0, TotalRegistro = 0;

            XmlDocument xmlDW = new XmlDocument();
            _interop.Add("metodo", "GetHorariosLivresBcs");
            _interop.Add("DataInicial", filtroAgendaConsulta.start_date);
            _interop.Add("DataFinal", filtroAgendaConsulta.end_date);
            _interop.Add("AgendaId", filtroAgendaConsulta.agenda_id);
            _interop.Add("locationId", filtroAgendaConsulta.location_id);
            _interop.Add("ProfissionalExecutanteId", filtroAgendaConsulta.doctor_id);
            // Parameters are staged before the call. Afterwards TimeOutReserva and the xml output
            // are read back from _interop.
            _interop.InvokePB("GetHorariosLivresBcs", null, false);
            var timeOut = _interop.Get("TimeOutReserva");
            retornoXML = _interop.Get("xml");
            // An empty or blank xml skips all parsing. The result then has total_count 0 and every
            // pre-built day with an empty slot list.
            if (!string.IsNullOrWhiteSpace(retornoXML))
            {
                xmlDW.LoadXml(retornoXML);
                XmlNodeList nodeListRows = xmlDW.SelectNodes("d_clickvita_horarios/d_clickvita_horarios_row");

                if (nodeListRows != null)
                {
                    // Every row is counted in TotalRegistro, whichever day it falls on, so
                    // total_count is the number of slots returned rather than the number of days.
                    foreach (XmlNode rowNodes in nodeListRows)
                    {
                        TotalRegistro++;


                        XmlNode noHora = rowNodes.SelectSingleNode("horario");
                        XmlNode noDataHora = rowNodes.SelectSingleNode("data_agenda");
                        XmlNode noDuracao = rowNodes.SelectSingleNode("duracao");
                        XmlNode noId = rowNodes.SelectSingleNode("agd_id");

                        // Both date and time are parsed with the current culture. The horario text
                        // only contributes its time of day to the HH:mm strings below.
                        dataAgenda = DateTime.Parse(noDataHora.InnerText);
                        dataHoraIni = DateTime.Parse(noHora.InnerText);

                        // An empty duracao reuses the last non-empty value seen in an earlier row.
                        // For example, rows with durations 30, empty, 15 give 30, 30, 15. An empty
                        // value on the very first row gives 0.
                        if (!String.IsNullOrEmpty(noDuracao.InnerText))
                        {
                            duracao = Int32.Parse(noDuracao.InnerText);
                            duracaoAnterior = duracao;
                        }
                        else
                        {
                            duracao = duracaoAnterior;
                        }
                        // Slots are grouped by matching the row's day against the pre-built keys.
                        // Every row's data_agenda must therefore fall between start_date and
                        // end_date, or Find has no entry to return.
                        List<Slots> slotsLista = retornoResult.date_slots.Find(x => x.date == dataAgenda.ToString("yyyy-MM-dd")).slots;
                        // The end time is the start plus the duration, formatted as HH:mm. For
                        // example, 08:00 with 30 gives 08:30, and 23:45 with 30 gives 00:15
                        // because the date part is dropped. The agd_id text must be an integer,
                        // since it is parsed with Int64.Parse.
                        slotsLista.Add(new Slots { start = dataHoraIni.ToString("HH:mm"), end = dataHoraIni.AddMinutes(duracao).ToString("HH:mm"), duration = duracao, horarioId = Int64.Parse(noId.InnerText) });
                    }
                }
            }
            retornoResult.total_count = TotalRegistro;
            // TimeOutReserva is parsed with int.Parse even when no xml came back, so it must
            // always be numeric text.
            retornoResult.time_out_reservation = int.Parse(timeOut);

            return JsonConvert.SerializeObject(retornoResult);
        }


        /// <summary>
        /// Normalizes an exam booking and hands it to the back end. The type code and every date
        /// are rewritten first. The attached media are then downloaded so their tokens become local
        /// file names, and only after that is AgendamentoSolleVio invoked with the whole object.
        /// The back end's erro output decides the status sent back to the bus. The method is async
        /// in signature only: all work runs synchronously before the completed task is awaited.
        /// </summary>
        public async Task agendarExame(AgendamentoExame agendamentoExame)
        {
            armazenarJson(agendamentoExame, "agendamentoexame");
            agendamentoExame.tipo = ajustarTipoAgendamento(agendamentoExame.tipo);
            // Birth and card-expiry dates become dd/MM/yyyy and each exam time becomes dd/MM/yyyy
            // HH:mm:ss through tratarData. Null or blank values pass through unchanged.
            agendamentoExame.paciente.dataNascimento = tratarData(agendamentoExame.paciente.dataNascimento, "date");
            agendamentoExame.paciente.vencimentoCarteirinha = tratarData(agendamentoExame.paciente.vencimentoCarteirinha, "date");
            agendamentoExame.responsavel.dataNascimento = tratarData(agendamentoExame.responsavel.dataNascimento, "date");
            foreach (var item in agendamentoExame.exames)
            {
                item.dataHora = tratarData(item.dataHora, "datetime");
            }

            // This step must run before InvokePB, because it replaces each media token with the
            // name of the downloaded file that the back end receives.
            tratarUrlMidiasExame(agendamentoExame);

            _interop.Add("Tipo", TipoAgendamento.EXAMES.ToString());
            string plataforma;
            // The check is case-sensitive. Only a plataforma containing "Marketplace" maps to
            // marketplace, and every other value, including a lowercase one, maps to
            // auto_agendamento.
            if (agendamentoExame.plataforma.Contains("Marketplace"))
                plataforma = "marketplace";
            else
                plataforma = "auto_agendamento";
            _interop.Add("Plataforma", plataforma);
            _interop.InvokePB("AgendamentoSolleVio", agendamentoExame, true);
            string erro = _interop.Get("erro");
            // A status is published whether or not the booking succeeded. An empty erro output
            // becomes a confirmation, and any other text becomes a cancellation carrying that
            // text.
            retornarStatusAgendamento(erro, agendamentoExame.codigoAgendamento, agendamentoExame.paciente.nome, agendamentoExame.codigoUnidade);
            await Task.CompletedTask;
        }


        /// <summary>
        /// Builds a StatusAgendamento and publishes it. erro must not be null, since Trim is called
        /// on it. Blank text gives status confirmado with a success message naming the patient, and
        /// anything else gives cancelado_instituicao with the error text as the message.
        /// codInstituicao is read from _interop before enviarStatusAgendamento reruns GetConfigs,
        /// which then overwrites it on the status object with the value for the given unit.
        /// </summary>
        public void retornarStatusAgendamento(string erro, string codigoAgendamento, string nomePaciente, string codigoUnidade)
        {
            var mensagem = erro;
            var status = "cancelado_instituicao";
            if (erro.Trim() == "")
            {
                mensagem = "Agendamento paciente: " + nomePaciente + " realizado com sucesso.";
                status = "confirmado";
            }
            StatusAgendamento statusAgendamento = new StatusAgendamento(_interop.Get("codInstituicao"), codigoAgendamento, status, mensagem);
            enviarStatusAgendamento(statusAgendamento, codigoUnidade, _interop.Get("codInstituicao"));
            armazenarJson(statusAgendamento, "statusAgendamento");
        }

        /// <summary>
        /// Maps a bare file name into the fixed temp folder. The name is rejected if it contains
        /// any directory part (Path.GetFileName differs from the input) or if the resolved full
        /// path leaves the base folder. For example, "a.png" resolves to c:\smart\temp\a.png, while
        /// "..\a.png" throws ArgumentException because GetFileName returns only "a.png".
        /// </summary>
        private static string obterCaminhoArquivoTemp(string arquivo)
        {
            string pastaBase = Path.GetFullPath(@"c:\smart\temp\");
            string caminho = Path.GetFullPath(Path.Combine(pastaBase, arquivo));
            if (Path.GetFileName(arquivo) != arquivo
                || !caminho.StartsWith(pastaBase, StringComparison.OrdinalIgnoreCase))
            {
                throw new ArgumentException("Nome de arquivo de mídia inválido.");
            }
            return caminho;
        }

        /// <summary>
        /// Downloads each attached media item into the temp folder and replaces its token with the
        /// local file name. For every item, one remote URL lookup runs (which also reloads configs
        /// and fetches a new token) and then one blocking download. incrementoImg numbers the items
        /// from 1 so that files created in the same second still get distinct names.
        /// </summary>
        private AgendamentoExame tratarUrlMidiasExame(AgendamentoExame agendamentoExame)
        {
            string urlMidias = "";
            long incrementoImg = 0;
            foreach (var media in agendamentoExame.midias)
            {
                incrementoImg++;
                urlMidias = obterUrlMidia(media.token);
                // The text returned by the lookup loses its first eight and last two characters.
                // What remains is passed to new Uri below, so it must be a complete URL.
                urlMidias = urlMidias.Remove(0, 8);
                urlMidias = urlMidias.Remove(urlMidias.Length - 2, 2);
                // The rsct query parameter is split on '/', and its second segment becomes the
                // file extension. For example, a value "image/jpeg" yields ".jpeg". A value with
                // fewer than two non-empty segments leaves no img[1] to read.
                string imagem = HttpUtility.ParseQueryString(urlMidias).Get("rsct");
                var img = imagem.Split('/', StringSplitOptions.RemoveEmptyEntries);
                imagem = "." + img[1];

                string prefixoData = "";
                string arquivo = "";
                string identificador = gerarIdentificadorAleatorio(7);
                using (WebClient wc = new WebClient())
                {
                    // The name is the UTC time (ddMMyyyyHHmmss), an underscore, seven random
                    // characters, an underscore, the item counter and the extension. The second
                    // media item therefore gets a name of the form ddMMyyyyHHmmss_XXXXXXX_2.jpeg.
                    prefixoData = DateTime.UtcNow.ToString("ddMMyyyyHHmmss", CultureInfo.InvariantCulture);
                    arquivo = prefixoData + "_" + identificador + "_" + incrementoImg.ToString() + imagem;
                    // The target path goes through obterCaminhoArquivoTemp, which throws for a
                    // name that would resolve outside c:\smart\temp. In that case, the download
                    // does not start.
                    wc.DownloadFile(new Uri(urlMidias), obterCaminhoArquivoTemp(arquivo));
                }
                // From here on, the object holds the local file name in token instead of the
                // remote token it arrived with.
                media.token = arquivo;
            }
            return agendamentoExame;
        }

        /// <summary>
        /// Turns one media token into a URL. Every call reruns GetConfigs, builds a new bus client
        /// and fetches a token. A lookup failure is written to the console and rethrown, so
        /// tratarUrlMidias stops at the first media item that fails.
        /// </summary>
        private string obterUrlMidia(string token)
        {
            _interop.InvokePB("GetConfigs", null, false);

            _solleVioBarramento = new SolleVioBarramento(_interop.Get("uri"), _interop.Get("scope"),
                _interop.Get("clientId"), _interop.Get("clientSecret"), _interop.Get("pxSubscriptionKey"));
            _solleVioBarramento.GetToken();
            try
            {
                Console.WriteLine("Obter Url Midia...");
                return _solleVioBarramento.ObterUrlToken(token);
            }
            catch (Exception ex)
            {
                Console.WriteLine("Erro ao obter a url da midia: " + ex.Message);
                throw;
            }
        }

        /// <summary>
        /// Rewrites an ISO-style timestamp for the back end. 'T' and 'Z' become spaces, so text of
        /// the form yyyy-MM-ddTHH:mm:ssZ is parsed as local yyyy-MM-dd HH:mm:ss with the current
        /// culture. The result is then formatted with the invariant culture: dd/MM/yyyy for "date",
        /// dd/MM/yyyy HH:mm:ss for "datetime". Any other tipo returns the text with the
        /// replacements but not reformatted. Null or blank input is returned as given.
        /// </summary>
        private string tratarData(string data, string tipo)
        {
            if (data != null && data.Trim() != "")
            {
                data = data.Replace('T', ' ');
                data = data.Replace('Z', ' ');
                DateTime datTmp = DateTime.Parse(data);
                // Converter o formato para dd/MM/yyyy
                if (tipo == "date")
                {
                    data = datTmp.ToString("dd/MM/yyyy", CultureInfo.InvariantCulture);
                }
                else if (tipo == "datetime")
                {
                    data = datTmp.ToString("dd/MM/yyyy HH:mm:ss", CultureInfo.InvariantCulture);
                }
            }

            return data;
        }

        /// <summary>
        /// Vaccine version of agendarExame, with the same order of steps. The type code and dates
        /// are normalized, media are downloaded, then AgendamentoSolleVio runs with Tipo VACINAS. A
        /// status is published from the erro output in all cases.
        /// </summary>
        public async Task agendarVacina(AgendamentoVacina agendamentoVacina)
        {
            armazenarJson(agendamentoVacina, "agendamentovacina");
            agendamentoVacina.tipo = ajustarTipoAgendamento(agendamentoVacina.tipo);
            agendamentoVacina.paciente.dataNascimento = tratarData(agendamentoVacina.paciente.dataNascimento, "date");
            agendamentoVacina.paciente.vencimentoCarteirinha = tratarData(agendamentoVacina.paciente.vencimentoCarteirinha, "date");
            agendamentoVacina.responsavel.dataNascimento = tratarData(agendamentoVacina.responsavel.dataNascimento, "date");
            foreach (var item in agendamentoVacina.vacinas)
            {
                item.dataHora = tratarData(item.dataHora, "datetime");
            }
            // Must run before InvokePB so the back end receives local file names in place of the
            // media tokens.
            tratarUrlMidiasVacina(agendamentoVacina);

            _interop.Add("Tipo", TipoAgendamento.VACINAS.ToString());
            string plataforma;
            if (agendamentoVacina.plataforma.Contains("Marketplace"))
                plataforma = "marketplace";
            else
                plataforma = "auto_agendamento";
            _interop.Add("Plataforma", plataforma);
            _interop.InvokePB("AgendamentoSolleVio", agendamentoVacina, true);
            string erro = _interop.Get("erro");
            retornarStatusAgendamento(erro, agendamentoVacina.codigoAgendamento, agendamentoVacina.paciente.nome, agendamentoVacina.codigoUnidade);
            await Task.CompletedTask;
        }

        /// <summary>
        /// Same download-and-rename loop as tratarUrlMidiasExame, applied to the midias of a
        /// vaccine booking. It follows the same URL trimming, extension and file-name rules.
        /// </summary>
        private AgendamentoVacina tratarUrlMidiasVacina(AgendamentoVacina agendamentoVacina)
        {
            string urlMidias = "";
            long incrementoImg = 0;
            foreach (var media in agendamentoVacina.midias)
            {
                incrementoImg++;
                urlMidias = obterUrlMidia(media.token);
                urlMidias = urlMidias.Remove(0, 8);
                urlMidias = urlMidias.Remove(urlMidias.Length - 2, 2);
                string imagem = HttpUtility.ParseQueryString(urlMidias).Get("rsct");
                var img = imagem.Split('/', StringSplitOptions.RemoveEmptyEntries);
                imagem = "." + img[1];

                string prefixoData = "";
                string arquivo = "";
                string identificador = gerarIdentificadorAleatorio(7);
                using (WebClient wc = new WebClient())
                {
                    prefixoData = DateTime.UtcNow.ToString("ddMMyyyyHHmmss", CultureInfo.InvariantCulture);
                    arquivo = prefixoData + "_" + identificador + "_" + incrementoImg.ToString() + imagem;
                    wc.DownloadFile(new Uri(urlMidias), obterCaminhoArquivoTemp(arquivo));
                }
                media.token = arquivo;
            }
            return agendamentoVacina;
        }

        /// <summary>
        /// Maps a consultation event onto flat named values for AgendamentoConsultaBCS and also
        /// passes the whole object. Unlike exam and vaccine bookings, it reads no erro output and
        /// publishes no status from here.
        /// </summary>
        public async Task agendarConsulta(AgendamentoConsulta agendamentoConsulta)
        {
            armazenarJson(agendamentoConsulta, "agendamentoConsulta");
            _interop.Add("Tipo", TipoAgendamento.CONSULTA.ToString());
            _interop.Add("Evento", agendamentoConsulta.@event);
            // The private_appointment flag is sent as "S" when true and "N" when false.
            _interop.Add("Particular", agendamentoConsulta.data.private_appointment ? "S" : "N");
            _interop.Add("AgendaId", agendamentoConsulta.data.agenda_id);
            _interop.Add("AgendaData", agendamentoConsulta.data.date);
            _interop.Add("AgendaHora", agendamentoConsulta.data.start);
            _interop.Add("DoctorId", agendamentoConsulta.data.doctor_id);
            _interop.Add("LocationId", agendamentoConsulta.data.location_id);
            _interop.Add("paciente.nome", agendamentoConsulta.data.patient.name);
            // Only "male" maps to M. Any other value, including null, is sent as F.
            _interop.Add("paciente.sexo", agendamentoConsulta.data.patient.gender == "male" ? "M" : "F");
            // Phone numbers lose their spaces. CPF values lose dots and dashes, so
            // "111.222.333-44" becomes "11122233344". Both fields must be non-null, since Replace
            // is called on them.
            _interop.Add("paciente.telefone", agendamentoConsulta.data.patient.phone.Replace(" ", ""));
            _interop.Add("paciente.dataNascimento", agendamentoConsulta.data.patient.date_of_birth);
            _interop.Add("paciente.cpf", agendamentoConsulta.data.patient.cpf.Replace(".", "").Replace("-", ""));
            _interop.Add("paciente.email", agendamentoConsulta.data.patient.email);
            // Dependent values are staged only when a dependent is present. They get the same
            // phone, CPF and gender normalization as the patient.
            if (agendamentoConsulta.data.dependent != null)
            {
                _interop.Add("DependenteNome", agendamentoConsulta.data.dependent.name);
                _interop.Add("DependenteNascimento", agendamentoConsulta.data.dependent.date_of_birth);
                _interop.Add("DependenteTelefone", agendamentoConsulta.data.dependent.phone.Replace(" ", ""));
                _interop.Add("DependenteEmail", agendamentoConsulta.data.dependent.email);
                _interop.Add("DependenteCPF", agendamentoConsulta.data.dependent.cpf.Replace(".", "").Replace("-", ""));
                _interop.Add("DependenteGenero", agendamentoConsulta.data.dependent.gender == "male" ? "M" : "F");
            }
            // Insurance name, ANS code and carrier id are staged only when health_carrier is
            // present. Otherwise none of these keys is added by this call.
            if (agendamentoConsulta.data.health_carrier != null)
            {
                _interop.Add("ConvenioNome", agendamentoConsulta.data.health_carrier.name);
                _interop.Add("ConvenioAnsCode", agendamentoConsulta.data.health_carrier.ans_code);
                _interop.Add("ConvenioCarrierId", agendamentoConsulta.data.health_carrier.id);
            }

            _interop.InvokePB("AgendamentoConsultaBCS", agendamentoConsulta, true);
            await Task.CompletedTask;
        }

        /// <summary>
        /// Starts a background job that republishes one catalog kind and returns immediately.
        /// Exceptions thrown inside the task are not reported to the caller. The job reloads
        /// configs for the given institution, builds the bus client the helpers publish through,
        /// and then dispatches on solicitacao.tipo.
        /// </summary>
        public void solicitacao(string codigoInstituicao, Solicitacao solicitacao)
        {
            Task.Run(() =>
            {
                XmlDocument xmlDW = new XmlDocument();
                _interop.Add("codigoInstituicao", codigoInstituicao);
                _interop.InvokePB("GetConfigs", null, false);
                // codServidor is the institution code from configuration, not the
                // codigoInstituicao argument. The helpers publish this code as codigoInstituicao.
                string codServidor = _interop.Get("codInstituicao");
                _solleVioBarramento = new SolleVioBarramento(_interop.Get("uri"), _interop.Get("scope"),
                    _interop.Get("clientId"), _interop.Get("clientSecret"), _interop.Get("pxSubscriptionKey"));
                _solleVioBarramento.GetToken();


                switch (solicitacao.tipo)
                {
                    // For UNIDADES, the Solicitacao output is itself the unit list that is parsed
                    // and published.
                    case TipoSolicitacao.UNIDADES:
                        _interop.Add("codigoInstituicao", codigoInstituicao);
                        _interop.Add("Tipo", solicitacao.tipo.ToString());
                        _interop.InvokePB("Solicitacao", null, false);
                        xmlDW.LoadXml(_interop.Get("XML"));
                        //enviar
                        solicitacaoUnidades(codServidor, xmlDW);
                        break;
                    // For the three catalog kinds below, UnidadesSolleVio supplies the units to
                    // iterate. Each helper then runs its own query for the items of each unit.
                    case TipoSolicitacao.UNIDADES_EXAMES:
                        _interop.Add("codigoInstituicao", codigoInstituicao);
                        _interop.InvokePB("UnidadesSolleVio", null, false);
                        xmlDW.LoadXml(_interop.Get("XML"));
                        //enviar
                        solicitacaoExames(codServidor, xmlDW, solicitacao.tipo.ToString());
                        break;
                    case TipoSolicitacao.UNIDADES_VACINAS:
                        _interop.Add("codigoInstituicao", codigoInstituicao);
                        _interop.InvokePB("UnidadesSolleVio", null, false);
                        xmlDW.LoadXml(_interop.Get("XML"));
                        solicitacaoVacinas(codServidor, xmlDW, solicitacao.tipo.ToString());
                        break;
                    case TipoSolicitacao.UNIDADES_CONVENIOS:
                        _interop.Add("codigoInstituicao", codigoInstituicao);
                        _interop.InvokePB("UnidadesSolleVio", null, false);
                        xmlDW.LoadXml(_interop.Get("XML"));
                        //enviar
                        solicitacaoConvenios(codServidor, xmlDW, solicitacao.tipo.ToString());
                        break;
                    // Any other tipo only reloads configs and fetches a token, then publishes
                    // nothing.
                    default:
                        break;
                }
            });
        }

        /// <summary>
        /// Publishes a booking status under TipoSolicitacao.STATUS. codigoInstitucao on the status
        /// object is overwritten with the configured codInstituicao for the given institution and
        /// unit. The publisher's reply is passed to logEnvio and returned.
        /// </summary>
        public string enviarStatusAgendamento(StatusAgendamento statusAgendamento, string codigoUnidade, string codigoInstituicao)
        {
            _interop.Add("codigoInstituicao", codigoInstituicao);
            _interop.Add("codigoUnidade", codigoUnidade);
            _interop.InvokePB("GetConfigs", null, false);
            statusAgendamento.codigoInstituicao = _interop.Get("codInstituicao");
            _solleVioBarramento = new SolleVioBarramento(_interop.Get("uri"), _interop.Get("scope"),
                _interop.Get("clientId"), _interop.Get("clientSecret"), _interop.Get("pxSubscriptionKey"));
            _solleVioBarramento.GetToken();
            var retorno = _solleVioBarramento.Publicador(TipoSolicitacao.STATUS, JsonConvert.SerializeObject(statusAgendamento));
            logEnvio(retorno, "StatusAgendamento");
            return retorno;
        }

        /// <summary>
        /// Identical to enviarStatusAgendamento except for the event name given to logEnvio. That
        /// name does not contain "StatusAgendamento", so the log call runs with ValidarErro true.
        /// </summary>
        public string enviarStatusAutorizacaoConvenio(StatusAgendamento statusAgendamento, string codigoUnidade, string codigoInstituicao)
        {
            _interop.Add("codigoInstituicao", codigoInstituicao);
            _interop.Add("codigoUnidade", codigoUnidade);
            _interop.InvokePB("GetConfigs", null, false);
            statusAgendamento.codigoInstituicao = _interop.Get("codInstituicao");
            _solleVioBarramento = new SolleVioBarramento(_interop.Get("uri"), _interop.Get("scope"),
                _interop.Get("clientId"), _interop.Get("clientSecret"), _interop.Get("pxSubscriptionKey"));
            _solleVioBarramento.GetToken();
            var retorno = _solleVioBarramento.Publicador(TipoSolicitacao.STATUS, JsonConvert.SerializeObject(statusAgendamento));
            logEnvio(retorno, "StatusAutorizacaoConvenio");
            return retorno;
        }

        /// <summary>
        /// Records a publisher reply through LogPublicador whenever the reply is non-empty, which
        /// includes successful replies. Event names containing "StatusAgendamento" (case-sensitive)
        /// set ValidarErro to false before the call, and every other name sets it to true. The
        /// value stays set on _interop after the call, and the next logEnvio or an explicit
        /// assignment is what changes it. An empty reply logs nothing and leaves ValidarErro as it
        /// was.
        /// </summary>
        public void logEnvio(string sRetorno, string sEvento)
        {
            if (sRetorno != "")
            {
                _interop.Add("Error", sRetorno);
                _interop.Add("Tipo", sEvento.ToUpper());
                if (sEvento.Contains("StatusAgendamento"))
                {
                    _interop.ValidarErro = false;
                }
                else
                {
                    _interop.ValidarErro = true;
                }
                _interop.InvokePB("LogPublicador", null, false);
            }
        }

        /// <summary>
        /// Publishes the units one per message. For each row, it uploads the logo when a path is
        /// given and loads the collection hours through ExpedienteColetaSolleVio. It then reads
        /// business hours and the address, and sends an EnvioUnidades holding a single Unidade. The
        /// same EnvioUnidades instance is reused across rows, with its unidades list and
        /// nomeInstituicao replaced each time.
        /// </summary>
        private void solicitacaoUnidades(string codigoInstituicao, XmlDocument xmlDw)
        {
            EnvioUnidades envioUnidades = new EnvioUnidades();
            envioUnidades.codigoInstituicao = codigoInstituicao;

            XmlNodeList nodeListRows = xmlDw.SelectNodes("d_api_sollevio_unidades/d_api_sollevio_unidades_row");
            if (nodeListRows != null)
            {
                foreach (XmlNode rowNodes in nodeListRows)
                {
                    // A new list per row means each published message carries exactly one unit.
                    List<Unidade> lstUnidades = new List<Unidade>();
                    string codigoEmpresa = rowNodes.SelectSingleNode("emp_emp_cod").InnerText;
                    string nomeLogoTipo = rowNodes.SelectSingleNode("caminho_logo").InnerText;
                    urlLogoTipo = null;
                    if (!string.IsNullOrEmpty(nomeLogoTipo))
                    {
                        // enviarImagemStorage returns null when the upload fails, so such a unit
                        // is published with a null logo rather than stopping the loop.
                        urlLogoTipo = enviarImagemStorage(nomeLogoTipo);
                    }
                    // Collection hours come from a separate call keyed by the company code, and
                    // not from the unit row itself.
                    _interop.Add("Empresa", codigoEmpresa);
                    _interop.InvokePB("ExpedienteColetaSolleVio", null, false);
                    XmlDocument xmlDWExpCol = new XmlDocument();
                    xmlDWExpCol.LoadXml(_interop.Get("XMLExpCol"));

                    XmlNodeList nodeListExpCol = xmlDWExpCol.SelectNodes("d_api_sollevio_expediente_coleta/d_api_sollevio_expediente_coleta_row");
                    List<ExpedienteColeta> lstColeta = new List<ExpedienteColeta>();
                    if (nodeListExpCol != null)
                    {
                        foreach (XmlNode rowExpColetaNodes in nodeListExpCol)
                        {
                            lstColeta.Add(new ExpedienteColeta()
                            {
                                dia = rowExpColetaNodes.SelectSingleNode("emp_exp_col_dia").InnerText,
                                horarioAbertura = rowExpColetaNodes.SelectSingleNode("emp_exp_col_abertura").InnerText,
                                horarioFechamento = rowExpColetaNodes.SelectSingleNode("emp_exp_col_fechamento").InnerText
                            });
                        }
                    }
                    List<Expediente> lstExpediente = new List<Expediente>();
                    // Business hours are the nested d_api_sollevio_unidades_expediente elements of
                    // the current row. A unit without them gets an empty list.
                    foreach (XmlNode rowExpNodes in rowNodes.SelectNodes("d_api_sollevio_unidades_expediente"))
                    {
                        lstExpediente.Add(new Expediente()
                        {
                            dia = rowExpNodes.SelectSingleNode("emp_exp_emp_exp_dia").InnerText,
                            horarioAbertura = rowExpNodes.SelectSingleNode("emp_exp_emp_exp_abertura").InnerText,
                            horarioFechamento = rowExpNodes.SelectSingleNode("emp_exp_emp_exp_fechamento").InnerText
                        });
                    }
                    // Home collection is reported as available whenever the company has at least
                    // one collection-hours row.
                    bool coletaDomiciliar = false;
                    if (lstColeta.Count > 0)
                    {
                        coletaDomiciliar = true;
                    }
                    string codigoServico = rowNodes.SelectSingleNode("gcc_gcc_cod").InnerText;
                    envioUnidades.nomeInstituicao = rowNodes.SelectSingleNode("bcs_config_nom_instituicao").InnerText;
                    // Latitude and longitude accept a decimal comma, so "-23,5" becomes -23.5, and
                    // empty text becomes 0. The two display flags use Convert.ToBoolean, which
                    // accepts only true or false text in any case and treats empty as false.
                    // possuiTaxaColeta is always false here.
                    lstUnidades.Add(new Unidade()
                    {
                        codigo = rowNodes.SelectSingleNode("str_str_cod").InnerText,
                        nome = rowNodes.SelectSingleNode("emp_nome_fantasia").InnerText,
                        telefone = rowNodes.SelectSingleNode("emp_emp_fone").InnerText,
                        email = rowNodes.SelectSingleNode("emp_emp_email").InnerText,
                        possuiTaxaColeta = false,

                        coletaDomiciliar = coletaDomiciliar,
                        expedientes = lstExpediente,
                        expedientesColeta = lstColeta,
                        logo = urlLogoTipo,
                        endereco = new EnderecoUnidade()
                        {
                            logradouro = rowNodes.SelectSingleNode("emp_emp_end").InnerText,
                            numero = rowNodes.SelectSingleNode("emp_emp_end_num").InnerText,
                            complemento = rowNodes.SelectSingleNode("emp_emp_comp").InnerText,
                            cep = rowNodes.SelectSingleNode("emp_emp_cep").InnerText,
                            bairro = rowNodes.SelectSingleNode("emp_emp_end_bairro").InnerText,
                            cidade = rowNodes.SelectSingleNode("cde_cde_nome").InnerText,
                            estado = rowNodes.SelectSingleNode("cde_cde_ufe_sigla").InnerText,
                            latitude = rowNodes.SelectSingleNode("emp_emp_latitude").InnerText != "" ? Double.Parse(rowNodes.SelectSingleNode("emp_emp_latitude").InnerText.Replace(',', '.'), CultureInfo.InvariantCulture) : 0,
                            longitude = rowNodes.SelectSingleNode("emp_emp_longitude").InnerText != "" ? Double.Parse(rowNodes.SelectSingleNode("emp_emp_longitude").InnerText.Replace(',', '.'), CultureInfo.InvariantCulture) : 0
                        },
                        tipoEvento = rowNodes.SelectSingleNode("tipoevento").InnerText,
                        exibeMarketplace = rowNodes.SelectSingleNode("gcc_gcc_ind_sollevio").InnerText != "" ? Convert.ToBoolean(rowNodes.SelectSingleNode("gcc_gcc_ind_sollevio").InnerText) : false,
                        exibeAutoagendamento = rowNodes.SelectSingleNode("gcc_gcc_ind_sollevio_wl").InnerText != "" ? Convert.ToBoolean(rowNodes.SelectSingleNode("gcc_gcc_ind_sollevio_wl").InnerText) : false,
                    });
                    envioUnidades.unidades = lstUnidades;
                    // The publisher reply is logged, and atualizarDataEnvio then records the send
                    // date only if the reply contains idRastreio. The service code is wrapped in
                    // single quotes because chave1 is a quoted list.
                    var retorno = _solleVioBarramento.Publicador(TipoSolicitacao.UNIDADES, JsonConvert.SerializeObject(envioUnidades));
                    logEnvio(retorno, "unidades");
                    atualizarDataEnvio(retorno, "'" + codigoServico + "'", "", "UNIDADE");
                    armazenarJson(envioUnidades, "UnidadeEnviada");

                }

            }
        }

        /// <summary>
        /// Marks entities as sent when the publisher reply contains idRastreio, and does nothing
        /// otherwise. chave1 is one single-quoted code or a comma-joined list such as 'A','B'.
        /// chave2 carries the item type for services and is empty for units and insurance
        /// agreements. The reply must be non-null, since Contains is called on it.
        /// </summary>
        private void atualizarDataEnvio(string sRet, string chave1, string chave2, string tipoEntidade)
        {
            if (sRet.Contains("idRastreio"))
            {
                _interop.Add("TipoEntidade", tipoEntidade);
                _interop.Add("Chave1", chave1);
                _interop.Add("Chave2", chave2);
                _interop.InvokePB("AtualizaDataEnvioSolleVio", null, false);
            }
        }

        /// <summary>
        /// Publishes insurance agreements per unit, one agreement per message. All agreement rows
        /// are loaded once through Solicitacao. Each unit row is then matched against them, and all
        /// codes sent are recorded with a single date update at the end.
        /// </summary>
        private void solicitacaoConvenios(string codigoInstituicao, XmlDocument xmlDw, string tipoSolicitacao)
        {
            _interop.Add("Tipo", tipoSolicitacao);
            _interop.InvokePB("Solicitacao", null, false);
            XmlDocument xmlDWConvenios = new XmlDocument();
            xmlDWConvenios.LoadXml(_interop.Get("XML"));

            XmlNodeList nodeListRows = xmlDw.SelectNodes("d_api_sollevio_unidades_aux/d_api_sollevio_unidades_aux_row");
            if (nodeListRows != null)
            {
                string retorno = "";
                string retornoEnviado = "";
                List<string> lstCodConvEnviados = new List<string>();
                EnvioConvenios envioConvenios = new EnvioConvenios();
                // Agreement rows are fetched once and reused for every unit, unlike exams and
                // vaccines, which run one query per unit.
                XmlNodeList nodeListRowsConvenios = xmlDWConvenios.SelectNodes("d_api_sollevio_convenios/d_api_sollevio_convenios_row");
                foreach (XmlNode rowNodes in nodeListRows)
                {
                    foreach (XmlNode rowNodesConvenios in nodeListRowsConvenios)
                    {
                        // An agreement group applies to a unit when its gcc_gcc_cod equals the
                        // unit's str_str_cod, or when it is the literal "TODAS", which matches
                        // every unit.
                        if (rowNodes.SelectSingleNode("str_str_cod").InnerText == rowNodesConvenios.SelectSingleNode("gcc_gcc_cod").InnerText || rowNodesConvenios.SelectSingleNode("gcc_gcc_cod").InnerText == "TODAS")
                        {
                            envioConvenios.codigoInstituicao = codigoInstituicao;
                            envioConvenios.codigoUnidade = rowNodes.SelectSingleNode("str_str_cod").InnerText;

                            foreach (XmlNode rowServicoConvenios in rowNodesConvenios.SelectNodes("d_api_sollevio_convenios_convenio"))
                            {
                                // Each message carries a one-item list, and envioConvenios is
                                // reused with codigoUnidade and convenios overwritten before each
                                // publish.
                                List<Modelo.SolleVio.SolicitacaoConvenio.Convenio> lstConvenio = new List<Modelo.SolleVio.SolicitacaoConvenio.Convenio>();
                                var codigoConvenio = rowServicoConvenios.SelectSingleNode("cnv_cnv_cod").InnerText;
                                var descricaoEstendida = rowServicoConvenios.SelectSingleNode("cnv_desc_estendida_bcs").InnerText;
                                string nomeConvenio;
                                // The extended description is used as the name when it has any
                                // non-blank text. Otherwise the plain agreement name is used.
                                if (string.IsNullOrEmpty(descricaoEstendida) || descricaoEstendida.Trim() == "")
                                {
                                    nomeConvenio = rowServicoConvenios.SelectSingleNode("cnv_cnv_nome").InnerText;
                                }
                                else
                                {
                                    nomeConvenio = descricaoEstendida;
                                }
                                // Empty flag text means false. Non-empty text must be true or
                                // false in any case for Convert.ToBoolean.
                                var possuiPlano = rowServicoConvenios.SelectSingleNode("cnv_bcs_ind_obrig_plan").InnerText != "" ? Convert.ToBoolean(rowServicoConvenios.SelectSingleNode("cnv_bcs_ind_obrig_plan").InnerText) : false;
                                var possuiNumeroCarteirinha = rowServicoConvenios.SelectSingleNode("cnv_bcs_ind_obrig_mat").InnerText != "" ? Convert.ToBoolean(rowServicoConvenios.SelectSingleNode("cnv_bcs_ind_obrig_mat").InnerText) : false;
                                Modelo.SolleVio.SolicitacaoConvenio.ObrigatoriedadeAgendamento obrigatoriedade = new Modelo.SolleVio.SolicitacaoConvenio.ObrigatoriedadeAgendamento();
                                obrigatoriedade.numeroCarteirinha = possuiNumeroCarteirinha;
                                obrigatoriedade.plano = possuiPlano;
                                lstConvenio.Add(new Modelo.SolleVio.SolicitacaoConvenio.Convenio()
                                {
                                    codigoANS = rowServicoConvenios.SelectSingleNode("cnv_cnv_reg_ans").InnerText,
                                    id = codigoConvenio,
                                    nome = nomeConvenio,
                                    tipoEvento = rowServicoConvenios.SelectSingleNode("tipoevento").InnerText,
                                    exibeMarketplace = rowServicoConvenios.SelectSingleNode("cnv_ind_sollevio").InnerText != "" ? Convert.ToBoolean(rowServicoConvenios.SelectSingleNode("cnv_ind_sollevio").InnerText) : false,
                                    exibeAutoagendamento = rowServicoConvenios.SelectSingleNode("cnv_ind_sollevio_wl").InnerText != "" ? Convert.ToBoolean(rowServicoConvenios.SelectSingleNode("cnv_ind_sollevio_wl").InnerText) : false,
                                    obrigatoriedadeAgendamento = obrigatoriedade
                                });
                                envioConvenios.convenios = lstConvenio;
                                // Envio Convenio por convenio
                                retorno = _solleVioBarramento.Publicador(TipoSolicitacao.UNIDADES_CONVENIOS, JsonConvert.SerializeObject(envioConvenios));
                                logEnvio(retorno, "convenios");
                                // A reply without idRastreio leaves only the agreement loop of the
                                // current group. Remaining groups and units are still processed.
                                if (!retorno.Contains("idRastreio"))
                                {
                                    break;
                                }
                                // Codes are collected quoted for the final update. The same code
                                // appears once per unit it was sent for.
                                lstCodConvEnviados.Add("'" + codigoConvenio + "'");
                                retornoEnviado = retorno;
                                armazenarJson(envioConvenios, "ConvenioEnviado");
                            }
                        }
                    }
                }
                // retornoEnviado holds the last successful reply. If nothing was sent, it is still
                // empty and atualizarDataEnvio makes no call.
                atualizarDataEnvio(retornoEnviado, string.Join(",", lstCodConvEnviados.ToArray()), "", "CONVENIO");
            }
        }

        /// <summary>
        /// Publishes the exam catalog per unit, one exam per message. For each unit, it queries the
        /// unit's services, skips rows without smk_cod, adds restrictions from GetRestricoes and a
        /// questionnaire from the row's nested groups, then publishes and records the send date for
        /// that exam.
        /// </summary>
        private void solicitacaoExames(string codigoInstituicao, XmlDocument xmlDw, string tipoSolicitacao)
        {
            XmlNodeList nodeListRows = xmlDw.SelectNodes("d_api_sollevio_unidades_aux/d_api_sollevio_unidades_aux_row");
            if (nodeListRows != null)
            {
                string retorno = "";
                foreach (XmlNode rowNodes in nodeListRows)
                {
                    EnvioExames envioExames = new EnvioExames();
                    envioExames.codigoInstituicao = codigoInstituicao;
                    envioExames.codigoUnidade = rowNodes.SelectSingleNode("str_str_cod").InnerText;

                    // Tipo and Unidade are restaged for every unit, so each Solicitacao call
                    // returns only that unit's services.
                    _interop.Add("Tipo", tipoSolicitacao);
                    _interop.Add("Unidade", envioExames.codigoUnidade);
                    _interop.InvokePB("Solicitacao", null, false);
                    XmlDocument xmlDWServicos = new XmlDocument();
                    xmlDWServicos.LoadXml(_interop.Get("XML"));

                    XmlNodeList nodeListRowsExames = xmlDWServicos.SelectNodes("d_api_sollevio_exames/d_api_sollevio_exames_row");
                    if (nodeListRowsExames != null)
                    {
                        foreach (XmlNode rowNodesExames in nodeListRowsExames)
                        {
                            // Rows with an empty smk_cod are ignored entirely. They produce no
                            // restriction query and no publish.
                            if (rowNodesExames.SelectSingleNode("smk_cod").InnerText != "")
                            {
                                List<Exames> lstExames = new List<Exames>();
                                Exames exames = new Exames();
                                exames.id = rowNodesExames.SelectSingleNode("smk_cod").InnerText;
                                exames.tipo = rowNodesExames.SelectSingleNode("smk_tipo").InnerText;
                                List<string> lstCodTabelaPadrao = new List<string>();
                                // codigosTabelaPadrao always holds exactly one code, taken from
                                // bcs_smkpad_cod.
                                lstCodTabelaPadrao.Add(rowNodesExames.SelectSingleNode("bcs_smkpad_cod").InnerText);
                                exames.codigosTabelaPadrao = lstCodTabelaPadrao;
                                exames.nomeBusca = rowNodesExames.SelectSingleNode("smk_nome").InnerText;
                                exames.sexo = rowNodesExames.SelectSingleNode("smk_sexo").InnerText;
                                exames.coletaDomiciliar = Convert.ToBoolean(rowNodesExames.SelectSingleNode("coleta_domiciliar").InnerText);
                                exames.preparo = rowNodesExames.SelectSingleNode("smk_inst").InnerText;
                                exames.preco = Convert.ToDouble(rowNodesExames.SelectSingleNode("preco").InnerText);
                                exames.tipoEvento = rowNodesExames.SelectSingleNode("tipoevento").InnerText;
                                exames.exibeMarketplace = rowNodesExames.SelectSingleNode("smk_ind_sollevio").InnerText != "" ? Convert.ToBoolean(rowNodesExames.SelectSingleNode("smk_ind_sollevio").InnerText) : false;
                                exames.exibeAutoagendamento = rowNodesExames.SelectSingleNode("smk_ind_sollevio_wl").InnerText != "" ? Convert.ToBoolean(rowNodesExames.SelectSingleNode("smk_ind_sollevio_wl").InnerText) : false;
                                exames.elegivel = rowNodesExames.SelectSingleNode("smk_bcs_ind_agendavel").InnerText != "" ? Convert.ToBoolean(rowNodesExames.SelectSingleNode("smk_bcs_ind_agendavel").InnerText) : false;
                                exames.tipoEvento = rowNodesExames.SelectSingleNode("tipoevento").InnerText;
                                exames.exibeMarketplace = rowNodesExames.SelectSingleNode("smk_ind_sollevio").InnerText != "" ? Convert.ToBoolean(rowNodesExames.SelectSingleNode("smk_ind_sollevio").InnerText) : false;
                                exames.exibeAutoagendamento = rowNodesExames.SelectSingleNode("smk_ind_sollevio_wl").InnerText != "" ? Convert.ToBoolean(rowNodesExames.SelectSingleNode("smk_ind_sollevio_wl").InnerText) : false;
                                exames.elegivel = rowNodesExames.SelectSingleNode("smk_bcs_ind_agendavel").InnerText != "" ? Convert.ToBoolean(rowNodesExames.SelectSingleNode("smk_bcs_ind_agendavel").InnerText) : false;

                                // Restrictions are queried per exam code. The XML output replaces
                                // whatever the earlier Solicitacao call left in the XML value.
                                _interop.Add("SmkCod", exames.id);
                                _interop.InvokePB("GetRestricoes", null, false);
                                XmlDocument xmlDWRestricoes = new XmlDocument();
                                xmlDWRestricoes.LoadXml(_interop.Get("XML"));
                                XmlNodeList nodeListRowsRestricoes = xmlDWRestricoes.SelectNodes("d_api_sollevio_restricoes/d_api_sollevio_restricoes_row");
                                if (nodeListRowsRestricoes != null)
                                {
                                    List<Restricao> lstRestricao = new List<Restricao>();
                                    foreach (XmlNode rowNodesRestricoes in nodeListRowsRestricoes)
                                    {
                                        // Limits use the invariant culture, so "1.5" reads as 1.5,
                                        // and empty text gives 0.
                                        lstRestricao.Add(new Restricao()
                                        {
                                            valorInicial = rowNodesRestricoes.SelectSingleNode("valorInicial").InnerText != "" ? Double.Parse(rowNodesRestricoes.SelectSingleNode("valorInicial").InnerText, CultureInfo.InvariantCulture) : 0,
                                            valorFinal = rowNodesRestricoes.SelectSingleNode("valorFinal").InnerText != "" ? Double.Parse(rowNodesRestricoes.SelectSingleNode("valorFinal").InnerText, CultureInfo.InvariantCulture) : 0,
                                            restricao = rowNodesRestricoes.SelectSingleNode("restricao").InnerText,
                                            tipo = rowNodesRestricoes.SelectSingleNode("tipo").InnerText,
                                            descricao = rowNodesRestricoes.SelectSingleNode("descricao").InnerText
                                        });
                                    }
                                    exames.restricoes = lstRestricao;
                                }

                                List<Questionario> lstQuestionario = new List<Questionario>();

                                foreach (XmlNode recordPerguntasNode in rowNodesExames.SelectNodes("d_api_sollevio_questionario_group1"))
                                {
                                    // A question group is skipped only when both qst_cod and
                                    // pgt_cod are empty.
                                    if (recordPerguntasNode.SelectSingleNode("qst_cod").InnerText + recordPerguntasNode.SelectSingleNode("pgt_cod").InnerText != "")
                                    {
                                        List<Resposta> lstRespostas = new List<Resposta>();

                                        foreach (XmlNode recordPerguntasGroup2Node in recordPerguntasNode.SelectNodes("d_api_sollevio_rpt_group2"))
                                        {
                                            foreach (XmlNode recordRespostasNode in recordPerguntasGroup2Node.SelectNodes("d_api_sollevio_rpt_group3"))
                                            {
                                                // The question type comes from the parent question
                                                // node. It is reread for every answer, but the value
                                                // is the same for all of them.
                                                var tipoPergunta = recordPerguntasNode.SelectSingleNode("pgt_tipo").InnerText;


                                                // Questions of type campo_texto or data get no
                                                // answers, even when answer nodes exist.
                                                if (tipoPergunta != "campo_texto" && tipoPergunta != "data")
                                                {
                                                    // bloqueio is true only when rpt_jump_pgt is exactly
                                                    // "0". Any other text, including empty, gives false.
                                                    string skip = recordRespostasNode.SelectSingleNode("rpt_jump_pgt").InnerText;
                                                    bool skipBool = false;
                                                    if (skip.Equals("0"))
                                                    {
                                                        skipBool = true;
                                                    }

                                                    // Answers without rpt_qst_cod use pgt_resp_codigo as
                                                    // their code. The others get a dotted code, so
                                                    // rpt_qst_cod 10, rpt_pgt_cod 2 and rpt_minimo 3
                                                    // give "10.2.3".
                                                    if (recordRespostasNode.SelectSingleNode("rpt_qst_cod").InnerText == "")
                                                    {
                                                        lstRespostas.Add(new Resposta()
                                                        {
                                                            codigo = recordRespostasNode.SelectSingleNode("pgt_resp_codigo").InnerText,
                                                            resposta = recordRespostasNode.SelectSingleNode("pgt_resp_texto").InnerText,
                                                            bloqueio = skipBool
                                                        });
                                                    }
                                                    else
                                                    {
                                                        lstRespostas.Add(new Resposta()
                                                        {
                                                            codigo = recordRespostasNode.SelectSingleNode("rpt_qst_cod").InnerText + "." + recordRespostasNode.SelectSingleNode("rpt_pgt_cod").InnerText + "." + recordRespostasNode.SelectSingleNode("rpt_minimo").InnerText,
                                                            resposta = recordRespostasNode.SelectSingleNode("rpt_texto").InnerText,
                                                            bloqueio = skipBool
                                                        });
                                                    }

                                                }
                                            }
                                        }

                                        // The question code is qst_cod and pgt_cod joined by a
                                        // dot. Empty question text is sent as ".", and an empty
                                        // type defaults to campo_texto.
                                        lstQuestionario.Add(new Questionario()
                                        {
                                            codigo = recordPerguntasNode.SelectSingleNode("qst_cod").InnerText + "." + recordPerguntasNode.SelectSingleNode("pgt_cod").InnerText,
                                            questao = recordPerguntasNode.SelectSingleNode("pgt_texto").InnerText != "" ? recordPerguntasNode.SelectSingleNode("pgt_texto").InnerText : ".",


                                            obrigatoria = recordPerguntasNode.SelectSingleNode("pgt_ind_obrig").InnerText != "" ? Convert.ToBoolean(recordPerguntasNode.SelectSingleNode("pgt_ind_obrig").InnerText) : false,
                                            modoExibicao = recordPerguntasNode.SelectSingleNode("pgt_tipo").InnerText != "" ? recordPerguntasNode.SelectSingleNode("pgt_tipo").InnerText : "campo_texto",
                                            respostas = lstRespostas
                                        });

                                    }
                                }

                                exames.questionarios = lstQuestionario;

                                lstExames.Add(exames);

                                envioExames.exames = lstExames;


                                // A new token is fetched before every exam publish, on the bus
                                // client built by solicitacao.
                                _solleVioBarramento.GetToken();
                                retorno = _solleVioBarramento.Publicador(TipoSolicitacao.UNIDADES_EXAMES, JsonConvert.SerializeObject(envioExames));
                                logEnvio(retorno, "exames");
                                // On a reply without idRastreio, the remaining exams of this unit
                                // are skipped and the next unit is processed.
                                if (!retorno.Contains("idRastreio"))
                                {
                                    break;
                                }
                                // The send date is recorded per exam, keyed by the quoted exam id
                                // and its type under the SERVICO entity kind.
                                atualizarDataEnvio(retorno, "'" + exames.id + "'", exames.tipo, "SERVICO");
                                armazenarJson(envioExames, "ExameEnviado");
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Vaccine counterpart of solicitacaoExames. It follows the same per-unit query, row
        /// filtering, restrictions, questionnaire rules and one-vaccine-per-message publishing. It
        /// differs in how the price is parsed.
        /// </summary>
        private void solicitacaoVacinas(string codigoInstituicao, XmlDocument xmlDw, string tipoSolicitacao)
        {
            XmlNodeList nodeListRows = xmlDw.SelectNodes("d_api_sollevio_unidades_aux/d_api_sollevio_unidades_aux_row");
            if (nodeListRows != null)
            {
                string retorno = "";
                foreach (XmlNode rowNodes in nodeListRows)
                {
                    EnvioVacinas envioVacinas = new EnvioVacinas();
                    envioVacinas.codigoInstituicao = codigoInstituicao;
                    envioVacinas.codigoUnidade = rowNodes.SelectSingleNode("str_str_cod").InnerText;
                    _interop.Add("Tipo", tipoSolicitacao);
                    _interop.Add("Unidade", envioVacinas.codigoUnidade);
                    _interop.InvokePB("Solicitacao", null, false);
                    XmlDocument xmlDWServicos = new XmlDocument();
                    xmlDWServicos.LoadXml(_interop.Get("XML"));

                    XmlNodeList nodeListRowsExames = xmlDWServicos.SelectNodes("d_api_sollevio_vacinas/d_api_sollevio_vacinas_row");
                    if (nodeListRowsExames != null)
                    {
                        foreach (XmlNode rowNodesExames in nodeListRowsExames)
                        {
                            if (rowNodesExames.SelectSingleNode("smk_cod").InnerText != "")
                            {
                                List<Vacinas> lstVacinas = new List<Vacinas>();
                                Vacinas vacinas = new Vacinas();
                                vacinas.id = rowNodesExames.SelectSingleNode("smk_cod").InnerText;
                                vacinas.tipo = rowNodesExames.SelectSingleNode("smk_tipo").InnerText;
                                List<string> lstCodTabelaPadrao = new List<string>(); ;
                                lstCodTabelaPadrao.Add(rowNodesExames.SelectSingleNode("bcs_smkpad_cod").InnerText);
                                vacinas.codigosTabelaPadrao = lstCodTabelaPadrao;
                                vacinas.nomeBusca = rowNodesExames.SelectSingleNode("smk_nome").InnerText;
                                vacinas.sexo = rowNodesExames.SelectSingleNode("smk_sexo").InnerText;
                                // The price accepts a decimal comma and uses the invariant
                                // culture, so "12,50" becomes 12.5. Empty text becomes 0.
                                string precoConv = rowNodesExames.SelectSingleNode("preco").InnerText;
                                precoConv = precoConv.Replace(',', '.');
                                vacinas.preco = rowNodesExames.SelectSingleNode("preco").InnerText != "" ? Double.Parse(precoConv, CultureInfo.InvariantCulture) : 0;
                                vacinas.coletaDomiciliar = Convert.ToBoolean(rowNodesExames.SelectSingleNode("coleta_domiciliar").InnerText);
                                vacinas.preparo = rowNodesExames.SelectSingleNode("smk_inst").InnerText;
                                vacinas.tipoEvento = rowNodesExames.SelectSingleNode("tipoevento").InnerText;
                                vacinas.exibeMarketplace = rowNodesExames.SelectSingleNode("smk_ind_sollevio").InnerText != "" ? Convert.ToBoolean(rowNodesExames.SelectSingleNode("smk_ind_sollevio").InnerText) : false;
                                vacinas.exibeAutoagendamento = rowNodesExames.SelectSingleNode("smk_ind_sollevio_wl").InnerText != "" ? Convert.ToBoolean(rowNodesExames.SelectSingleNode("smk_ind_sollevio_wl").InnerText) : false;
                                vacinas.elegivel = rowNodesExames.SelectSingleNode("smk_bcs_ind_agendavel").InnerText != "" ? Convert.ToBoolean(rowNodesExames.SelectSingleNode("smk_bcs_ind_agendavel").InnerText) : false;

                                _interop.Add("SmkCod", vacinas.id);
                                _interop.InvokePB("GetRestricoes", null, false);
                                XmlDocument xmlDWRestricoes = new XmlDocument();
                                xmlDWRestricoes.LoadXml(_interop.Get("XML"));
                                XmlNodeList nodeListRowsRestricoes = xmlDWRestricoes.SelectNodes("d_api_sollevio_restricoes/d_api_sollevio_restricoes_row");
                                if (nodeListRowsRestricoes != null)
                                {
                                    List<Restricao> lstRestricao = new List<Restricao>();
                                    foreach (XmlNode rowNodesRestricoes in nodeListRowsRestricoes)
                                    {
                                        lstRestricao.Add(new Restricao()
                                        {
                                            valorInicial = rowNodesRestricoes.SelectSingleNode("valorInicial").InnerText != "" ? Double.Parse(rowNodesRestricoes.SelectSingleNode("valorInicial").InnerText, CultureInfo.InvariantCulture) : 0,
                                            valorFinal = rowNodesRestricoes.SelectSingleNode("valorFinal").InnerText != "" ? Double.Parse(rowNodesRestricoes.SelectSingleNode("valorFinal").InnerText, CultureInfo.InvariantCulture) : 0,
                                            restricao = rowNodesRestricoes.SelectSingleNode("restricao").InnerText,
                                            tipo = rowNodesRestricoes.SelectSingleNode("tipo").InnerText,
                                            descricao = rowNodesRestricoes.SelectSingleNode("descricao").InnerText
                                        });
                                    }
                                    vacinas.restricoes = lstRestricao;
                                }

                                List<Questionario> lstQuestionario = new List<Questionario>();

                                foreach (XmlNode recordPerguntasNode in rowNodesExames.SelectNodes("d_api_sollevio_questionario_group1"))
                                {
                                    if (recordPerguntasNode.SelectSingleNode("qst_cod").InnerText + recordPerguntasNode.SelectSingleNode("pgt_cod").InnerText != "")
                                    {
                                        List<Resposta> lstRespostas = new List<Resposta>();

                                        foreach (XmlNode recordPerguntasGroup2Node in recordPerguntasNode.SelectNodes("d_api_sollevio_rpt_group2"))
                                        {
                                            foreach (XmlNode recordRespostasNode in recordPerguntasGroup2Node.SelectNodes("d_api_sollevio_rpt_group3"))
                                            {
                                                var tipoPergunta = recordPerguntasNode.SelectSingleNode("pgt_tipo").InnerText;


                                                if (tipoPergunta != "campo_texto" && tipoPergunta != "data")
                                                {
                                                    string skip = recordRespostasNode.SelectSingleNode("rpt_jump_pgt").InnerText;
                                                    bool skipBool = false;
                                                    if (skip.Equals("0"))
                                                    {
                                                        skipBool = true;
                                                    }

                                                    if (recordRespostasNode.SelectSingleNode("rpt_qst_cod").InnerText == "")
                                                    {
                                                        lstRespostas.Add(new Resposta()
                                                        {
                                                            codigo = recordRespostasNode.SelectSingleNode("pgt_resp_codigo").InnerText,
                                                            resposta = recordRespostasNode.SelectSingleNode("pgt_resp_texto").InnerText,
                                                            bloqueio = skipBool
                                                        });
                                                    }
                                                    else
                                                    {
                                                        lstRespostas.Add(new Resposta()
                                                        {
                                                            codigo = recordRespostasNode.SelectSingleNode("rpt_qst_cod").InnerText + "." + recordRespostasNode.SelectSingleNode("rpt_pgt_cod").InnerText + "." + recordRespostasNode.SelectSingleNode("rpt_minimo").InnerText,
                                                            resposta = recordRespostasNode.SelectSingleNode("rpt_texto").InnerText,
                                                            bloqueio = skipBool
                                                        });
                                                    }

                                                }
                                            }
                                        }

                                        lstQuestionario.Add(new Questionario()
                                        {
                                            codigo = recordPerguntasNode.SelectSingleNode("qst_cod").InnerText + "." + recordPerguntasNode.SelectSingleNode("pgt_cod").InnerText,
                                            questao = recordPerguntasNode.SelectSingleNode("pgt_texto").InnerText != "" ? recordPerguntasNode.SelectSingleNode("pgt_texto").InnerText : ".",

                                            obrigatoria = recordPerguntasNode.SelectSingleNode("pgt_ind_obrig").InnerText != "" ? Convert.ToBoolean(recordPerguntasNode.SelectSingleNode("pgt_ind_obrig").InnerText) : false,
                                            modoExibicao = recordPerguntasNode.SelectSingleNode("pgt_tipo").InnerText != "" ? recordPerguntasNode.SelectSingleNode("pgt_tipo").InnerText : "campo_texto",
                                            respostas = lstRespostas
                                        });

                                    }
                                }

                                vacinas.questionarios = lstQuestionario;

                                lstVacinas.Add(vacinas);

                                envioVacinas.vacinas = lstVacinas;


                                _solleVioBarramento.GetToken();
                                retorno = _solleVioBarramento.Publicador(TipoSolicitacao.UNIDADES_VACINAS, JsonConvert.SerializeObject(envioVacinas));
                                logEnvio(retorno, "vacinas");

                                // On a reply without idRastreio, the remaining vaccines of this
                                // unit are skipped and the next unit is processed.
                                if (!retorno.Contains("idRastreio"))
                                {
                                    break;
                                }
                                atualizarDataEnvio(retorno, "'" + vacinas.id + "'", vacinas.tipo, "SERVICO");
                                armazenarJson(envioVacinas, "VacinaEnviada");

                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Normalizes the type and origin codes, then routes the query. Any exam codes, a home
        /// collection with a CEP and no vaccines, or a unit-guide type all go to the exam lookup.
        /// Otherwise the vaccine lookup runs only when vaccine codes are present, and null is
        /// returned when neither applies. For example, type "1" becomes guia_domicilio, and with a
        /// CEP and an empty vaccines array it is treated as an exam query even when no exam codes
        /// are given.
        /// </summary>
        public object consultarHorarios(string codigoInstituicao, FiltroHorarios filtroHorarios)
        {
            armazenarJson(filtroHorarios, "filtroHorariosRecebido");
            filtroHorarios.tipoAgendamento = ajustarTipoAgendamento(filtroHorarios.tipoAgendamento);
            filtroHorarios.origem = tratarOrigem(filtroHorarios.origem);
            // exames and vacinas must be non-null arrays, since their Length is read. localidade
            // must be non-null whenever the type is guia_domicilio.
            if (((filtroHorarios.exames.Length > 0) ||
                  (filtroHorarios.tipoAgendamento.Contains("guia_domicilio") && filtroHorarios.localidade.cep != null && filtroHorarios.vacinas.Length == 0)
                || (filtroHorarios.tipoAgendamento.Contains("guia_unidade"))))
            {
                return consultarHorariosExames(codigoInstituicao, filtroHorarios);
            }
            else if (filtroHorarios.vacinas.Length > 0)
            {
                return consultarHorariosVacinas(codigoInstituicao, filtroHorarios);
            }
            return null;

        }
        /// <summary>
        /// Maps numeric codes by substring, testing "0", then "1", then "2". "10" therefore becomes
        /// padrao because "0" is checked first. Text without any of these digits, such as an
        /// already mapped name, is returned unchanged. The argument must be non-null.
        /// </summary>
        private string ajustarTipoAgendamento(string tipoAgendamento)
        {
            if (tipoAgendamento.Contains("0"))
            {
                return "padrao";
            }
            else if (tipoAgendamento.Contains("1"))
            {
                return "guia_domicilio";
            }
            else if (tipoAgendamento.Contains("2"))
            {
                return "guia_unidade";
            }
            else
            {
                return tipoAgendamento;
            }            
        }
        /// <summary>
        /// Runs one of three exam availability lookups and maps the XML into an
        /// EnvioConsultaHorarios. A home-collection type with a CEP uses
        /// BuscaSolleVioColetaDomiciliar, a unit-guide type uses BuscaSolleVioColetaUnidade, and
        /// anything else uses BuscaSolleVio. The exam and vaccine code arrays are wrapped into
        /// filter objects and sent in a FiltroHorariosPB together with the remaining filter values.
        /// </summary>
        private EnvioConsultaHorarios consultarHorariosExames(string codigoInstituicao, FiltroHorarios filtroHorarios)
        {
            _interop.Add("codigoInstituicao", codigoInstituicao);
            _interop.Add("codigoUnidade", filtroHorarios.codigoUnidade);
            _interop.InvokePB("GetConfigs", null, false);
            _solleVioBarramento = new SolleVioBarramento(_interop.Get("uri"), _interop.Get("scope"),
                _interop.Get("clientId"), _interop.Get("clientSecret"), _interop.Get("pxSubscriptionKey"));
            _solleVioBarramento.GetToken();

            FiltroHorariosPB filtroHorariosPB = new FiltroHorariosPB();
            filtroHorariosPB.codigoUnidade = filtroHorarios.codigoUnidade;
            filtroHorariosPB.exames = converterArrayExameFiltro(filtroHorarios.exames);
            filtroHorariosPB.vacinas = converterArrayVacinaFiltro(filtroHorarios.vacinas);
            filtroHorariosPB.localidade = filtroHorarios.localidade;
            filtroHorariosPB.dataInicio = filtroHorarios.dataInicio;
            filtroHorariosPB.dataFim = filtroHorarios.dataFim;
            filtroHorariosPB.tipoAgendamento = filtroHorarios.tipoAgendamento;
            filtroHorariosPB.formaPagamento = filtroHorarios.formaPagamento;
            filtroHorariosPB.origem = filtroHorarios.origem;

            _interop.Add("Tipo", TipoBusca.HORARIOS.ToString());
            _interop.Add("codigoInstituicao", codigoInstituicao);
            if (filtroHorarios.tipoAgendamento.Contains("guia_domicilio") && filtroHorarios.localidade.cep != null)
            {
                _interop.InvokePB("BuscaSolleVioColetaDomiciliar", filtroHorariosPB, true);
            }
            else if (filtroHorarios.tipoAgendamento.Contains("guia_unidade"))
            {
                _interop.InvokePB("BuscaSolleVioColetaUnidade", filtroHorariosPB, true);
            }
            else
            {
                _interop.InvokePB("BuscaSolleVio", filtroHorariosPB, true);
            }
            XmlDocument xmlDW = new XmlDocument();
            xmlDW.LoadXml(_interop.Get("XML"));

            EnvioConsultaHorarios envioConsultaHorarios = new EnvioConsultaHorarios();
            envioConsultaHorarios.codigoInstituicao = codigoInstituicao;
            envioConsultaHorarios.codigoUnidade = filtroHorarios.codigoUnidade;
            bool boolcoletaDomiciliar = false;
            // coletaDomiciliar in the reply follows the type alone (guia_domicilio) and does not
            // depend on a CEP being present.
            if (filtroHorarios.tipoAgendamento.Contains("guia_domicilio"))
            {
                boolcoletaDomiciliar = true;
            }
            envioConsultaHorarios.coletaDomiciliar = boolcoletaDomiciliar;
            envioConsultaHorarios.formaPagamento = filtroHorarios.formaPagamento;

            // Only the CEP is echoed back. Latitude and longitude are always sent as 0.
            LocalidadeConsultaHorario localidadeConsultaHorario = new LocalidadeConsultaHorario();
            localidadeConsultaHorario.cep = filtroHorarios.localidade.cep;
            localidadeConsultaHorario.latitude = 0;
            localidadeConsultaHorario.longitude = 0;
            envioConsultaHorarios.localidade = localidadeConsultaHorario;
            // A non-empty proxima_data_disponivel ends the method early. The reply then carries
            // that date as dd-MM-yyyy and an empty disponibilidade list, and the XML rows are not
            // read.
            var proximaDataDisponivel = _interop.Get("proxima_data_disponivel");
            if (string.IsNullOrEmpty(proximaDataDisponivel))
            {
                envioConsultaHorarios.proximaDataDisponivel = null;
            }
            else
            {
                envioConsultaHorarios.proximaDataDisponivel = DateTime.Parse(proximaDataDisponivel).ToString("dd-MM-yyyy");
                envioConsultaHorarios.disponibilidade = new List<Disponibilidade>();
                return envioConsultaHorarios;
            }

            XmlNodeList nodeListRows = xmlDW.SelectNodes("d_api_sollevio_consulta_horarios/d_api_sollevio_consulta_horarios_row");
            if (nodeListRows != null)
            {
                foreach (XmlNode rowNodes in nodeListRows)
                {
                    {
                        // A new list is created for each row and assigned to the result, so the
                        // result ends up with the list built for the last row that had group1
                        // records.
                        List<Disponibilidade> lstDisponibilidade = new List<Disponibilidade>();
                        foreach (XmlNode recordNode in rowNodes.SelectNodes("d_api_sollevio_consulta_horarios_group1"))
                        {
                            var data = recordNode.SelectSingleNode("disponibilidade_data").InnerText;
                            if (data != "")
                            {
                                Disponibilidade disponibilidade = new Disponibilidade();
                                disponibilidade.exames = new List<string>();
                                // Dates are parsed with the current culture and sent as
                                // dd-MM-yyyy. Records with empty date text are skipped.
                                disponibilidade.data = DateTime.Parse(data).ToString("dd-MM-yyyy");
                                disponibilidade.exames.Add(recordNode.SelectSingleNode("disponibilidade_smk_cod").InnerText);



                                // Times are keyed by their start text, and each key maps to a
                                // one-item list.
                                disponibilidade.horarios = new Dictionary<string, List<ExameHorarioInicio>>();
                                foreach (XmlNode recordGroup2Node in recordNode.SelectNodes("d_api_sollevio_consulta_horarios_group2"))
                                {
                                    HorarioInicio horarioInicio = new HorarioInicio();
                                    List<ExameHorarioInicio> exameHorarioInicioL = new List<ExameHorarioInicio>();
                                    horarioInicio.horaInicio = recordGroup2Node.SelectSingleNode("disponibilidade_horarios_inicio").InnerText;
                                    ExameHorarioInicio exameHorarioInicio = new ExameHorarioInicio();
                                    exameHorarioInicio.codigo = recordGroup2Node.SelectSingleNode("disponibilidade_horarios_codigoexame").InnerText;
                                    // The slot id is parsed as a double with the invariant culture
                                    // and then truncated, so "123.0" gives 123. Empty text gives
                                    // 0.
                                    exameHorarioInicio.horarioId = recordGroup2Node.SelectSingleNode("disponibilidade_horarios_horarioid").InnerText != "" ? (int)Double.Parse(recordGroup2Node.SelectSingleNode("disponibilidade_horarios_horarioid").InnerText, CultureInfo.InvariantCulture) : 0;
                                    exameHorarioInicio.tipoDiferenciado = recordGroup2Node.SelectSingleNode("disponibilidade_horarios_tipodiferenciado").InnerText != "" ? Convert.ToBoolean(recordGroup2Node.SelectSingleNode("disponibilidade_horarios_tipodiferenciado").InnerText) : false;
                                    exameHorarioInicio.inicio = recordGroup2Node.SelectSingleNode("disponibilidade_horarios_inicio").InnerText;
                                    exameHorarioInicio.fim = recordGroup2Node.SelectSingleNode("disponibilidade_horarios_fim").InnerText;

                                    exameHorarioInicioL.Add(exameHorarioInicio);
                                    // When two entries share a start time, only the first is kept
                                    // and later ones for that time are dropped.
                                    if (disponibilidade.horarios.ContainsKey(horarioInicio.horaInicio) == false)
                                    {
                                        disponibilidade.horarios.Add(horarioInicio.horaInicio, exameHorarioInicioL);
                                    }
                                }




                                lstDisponibilidade.Add(disponibilidade);
                            }
                            envioConsultaHorarios.disponibilidade = lstDisponibilidade;

                        }
                    }

                }
            }


            return envioConsultaHorarios;
        }

        /// <summary>
        /// Vaccine counterpart of consultarHorariosExames. It offers only two lookups (home
        /// collection with a CEP, or standard) and reads its rows from the XML3 output instead of
        /// XML. coletaDomiciliar is always false here, and the final result is written to a file
        /// when file logging is on.
        /// </summary>
        private EnvioConsultaHorariosVacinas consultarHorariosVacinas(string codigoInstituicao, FiltroHorarios filtroHorarios)
        {
            _interop.Add("codigoInstituicao", codigoInstituicao);
            _interop.Add("codigoUnidade", filtroHorarios.codigoUnidade);
            _interop.InvokePB("GetConfigs", null, false);
            _solleVioBarramento = new SolleVioBarramento(_interop.Get("uri"), _interop.Get("scope"),
                _interop.Get("clientId"), _interop.Get("clientSecret"), _interop.Get("pxSubscriptionKey"));
            _solleVioBarramento.GetToken();
            FiltroHorariosPB filtroHorariosPB = new FiltroHorariosPB();
            filtroHorariosPB.codigoUnidade = filtroHorarios.codigoUnidade;
            filtroHorariosPB.exames = converterArrayExameFiltro(filtroHorarios.exames);
            filtroHorariosPB.vacinas = converterArrayVacinaFiltro(filtroHorarios.vacinas);
            filtroHorariosPB.localidade = filtroHorarios.localidade;
            filtroHorariosPB.dataInicio = filtroHorarios.dataInicio;
            filtroHorariosPB.dataFim = filtroHorarios.dataFim;
            filtroHorariosPB.tipoAgendamento = filtroHorarios.tipoAgendamento;
            filtroHorariosPB.formaPagamento = filtroHorarios.formaPagamento;
            filtroHorariosPB.origem = filtroHorarios.origem;

            _interop.Add("Tipo", TipoBusca.HORARIOS.ToString());
            _interop.Add("codigoInstituicao", codigoInstituicao);
            if (filtroHorarios.tipoAgendamento.Contains("guia_domicilio") && filtroHorarios.localidade.cep != null)
            {
                _interop.InvokePB("BuscaSolleVioColetaDomiciliarVacina", filtroHorariosPB, true);
            }
            else
            {
                _interop.InvokePB("BuscaSolleVioVacina", filtroHorariosPB, true);
            }
            XmlDocument xmlDW = new XmlDocument();
            xmlDW.LoadXml(_interop.Get("XML3"));

            EnvioConsultaHorariosVacinas envioConsultaHorarios = new EnvioConsultaHorariosVacinas();
            envioConsultaHorarios.codigoInstituicao = codigoInstituicao;
            envioConsultaHorarios.codigoUnidade = filtroHorarios.codigoUnidade;
            envioConsultaHorarios.coletaDomiciliar = false;
            envioConsultaHorarios.formaPagamento = filtroHorarios.formaPagamento;
            // As in the exam lookup, a next available date ends the method with an empty list.
            // Here the return happens before localidade is filled, so that reply has no
            // localidade.
            var proximaDataDisponivel = _interop.Get("proxima_data_disponivel");
            if (string.IsNullOrEmpty(proximaDataDisponivel))
            {
                envioConsultaHorarios.proximaDataDisponivel = null;
            }
            else
            {
                envioConsultaHorarios.proximaDataDisponivel = DateTime.Parse(proximaDataDisponivel).ToString("dd-MM-yyyy");
                envioConsultaHorarios.disponibilidade = new List<DisponibilidadeVacina>();
                return envioConsultaHorarios;
            }

            LocalidadeConsultaHorario localidadeConsultaHorario = new LocalidadeConsultaHorario();
            localidadeConsultaHorario.cep = filtroHorarios.localidade.cep;
            localidadeConsultaHorario.latitude = 0;
            localidadeConsultaHorario.longitude = 0;
            envioConsultaHorarios.localidade = localidadeConsultaHorario;

            XmlNodeList nodeListRows = xmlDW.SelectNodes("d_api_sollevio_consulta_horarios/d_api_sollevio_consulta_horarios_row");
            if (nodeListRows != null)
            {
                foreach (XmlNode rowNodes in nodeListRows)
                {
                    {
                        List<DisponibilidadeVacina> lstDisponibilidade = new List<DisponibilidadeVacina>();
                        foreach (XmlNode recordNode in rowNodes.SelectNodes("d_api_sollevio_consulta_horarios_group1"))
                        {
                            var data = recordNode.SelectSingleNode("disponibilidade_data").InnerText;
                            if (data != "")
                            {
                                DisponibilidadeVacina disponibilidade = new DisponibilidadeVacina();
                                disponibilidade.vacinas = new List<string>();
                                disponibilidade.data = DateTime.Parse(data).ToString("dd-MM-yyyy");
                                disponibilidade.vacinas.Add(recordNode.SelectSingleNode("disponibilidade_smk_cod").InnerText);



                                disponibilidade.horarios = new Dictionary<string, List<VacinaHorarioInicio>>();
                                foreach (XmlNode recordGroup2Node in recordNode.SelectNodes("d_api_sollevio_consulta_horarios_group2"))
                                {
                                    HorarioInicio horarioInicio = new HorarioInicio();
                                    List<VacinaHorarioInicio> vacinaHorarioInicioL = new List<VacinaHorarioInicio>();
                                    horarioInicio.horaInicio = recordGroup2Node.SelectSingleNode("disponibilidade_horarios_inicio").InnerText;
                                    VacinaHorarioInicio vacinaHorarioInicio = new VacinaHorarioInicio();
                                    vacinaHorarioInicio.codigo = recordGroup2Node.SelectSingleNode("disponibilidade_horarios_codigoexame").InnerText;
                                    vacinaHorarioInicio.horarioId = recordGroup2Node.SelectSingleNode("disponibilidade_horarios_horarioid").InnerText != "" ? (int)Double.Parse(recordGroup2Node.SelectSingleNode("disponibilidade_horarios_horarioid").InnerText, CultureInfo.InvariantCulture) : 0;
                                    vacinaHorarioInicio.tipoDiferenciado = recordGroup2Node.SelectSingleNode("disponibilidade_horarios_tipodiferenciado").InnerText != "" ? Convert.ToBoolean(recordGroup2Node.SelectSingleNode("disponibilidade_horarios_tipodiferenciado").InnerText) : false;
                                    vacinaHorarioInicio.inicio = recordGroup2Node.SelectSingleNode("disponibilidade_horarios_inicio").InnerText;
                                    vacinaHorarioInicio.fim = recordGroup2Node.SelectSingleNode("disponibilidade_horarios_fim").InnerText;

                                    vacinaHorarioInicioL.Add(vacinaHorarioInicio);
                                    if (disponibilidade.horarios.ContainsKey(horarioInicio.horaInicio) == false)
                                    {
                                        disponibilidade.horarios.Add(horarioInicio.horaInicio, vacinaHorarioInicioL);
                                    }
                                }




                                lstDisponibilidade.Add(disponibilidade);
                            }
                            // The same last-row rule as the exam lookup applies, and duplicate
                            // start times keep only their first entry.
                            envioConsultaHorarios.disponibilidade = lstDisponibilidade;
                        }
                    }
                }
            }
            armazenarJson(envioConsultaHorarios, "HorarioVacinaEnviado");
            return envioConsultaHorarios;
        }

        /// <summary>
        /// Wraps each code in a filter object, preserving order. An empty array gives an empty
        /// array.
        /// </summary>
        private ExameFiltro[] converterArrayExameFiltro(string[] exames)
        {
            List<ExameFiltro> exameFiltros = new List<ExameFiltro>();

            foreach (var item in exames)
            {
                exameFiltros.Add(new ExameFiltro { codigo = item });
            }
            return exameFiltros.ToArray();
        }

        private VacinaFiltro[] converterArrayVacinaFiltro(string[] vacinas)
        {
            List<VacinaFiltro> vacinaFiltros = new List<VacinaFiltro>();

            foreach (var item in vacinas)
            {
                vacinaFiltros.Add(new VacinaFiltro { codigo = item });
            }
            return vacinaFiltros.ToArray();
        }

        /// <summary>
        /// Lists the plans of an insurance agreement for the given ANS code, origin and icp value.
        /// The query parameters are written to a text file when file logging is on, and then
        /// BuscaSolleVio runs with Tipo PLANOS. Each returned row becomes a Plano.
        /// </summary>
        public List<Plano> consultarPlanos(string codigoInstituicao, string codigoAns, string origem, string icp)
        {
            string[] parametros = { "instituicao: " + codigoInstituicao + " codigoAns: " + codigoAns + " origem: " + origem + " icp: " + icp };
            armazenarTxt(parametros, "consultaPlanos");
            _interop.Add("codigoInstituicao", codigoInstituicao);
            _interop.InvokePB("GetConfigs", null, false);
            _solleVioBarramento = new SolleVioBarramento(_interop.Get("uri"), _interop.Get("scope"),
               _interop.Get("clientId"), _interop.Get("clientSecret"), _interop.Get("pxSubscriptionKey"));
            _solleVioBarramento.GetToken();

            _interop.Add("Tipo", TipoBusca.PLANOS.ToString());
            _interop.Add("codigoAns", codigoAns);
            _interop.Add("origem", origem);
            _interop.Add("icp", icp);

            // The boolean true is passed as the object argument, and false as the last flag. These
            // are the same two values used by the other parameter-only calls such as
            // CoberturaCEPSolleVio and CancelaReservaSemAgendamento.
            _interop.InvokePB("BuscaSolleVio", true, false);
            XmlDocument xmlDW = new XmlDocument();
            xmlDW.LoadXml(_interop.Get("XML"));

            XmlNodeList nodeListRows = xmlDW.SelectNodes("d_api_sollevio_consulta_planos/d_api_sollevio_consulta_planos_row");
            if (nodeListRows != null)
            {

                EnvioPlanos envioPlanos = new EnvioPlanos();
                envioPlanos.planos = new List<Plano>();
                foreach (XmlNode rowNodes in nodeListRows)
                {
                    Plano plano = new Plano();
                    plano.codigo = rowNodes.SelectSingleNode("pln_pln_cod").InnerText;
                    plano.nome = rowNodes.SelectSingleNode("pln_pln_nome").InnerText;
                    // Card digit count is always reported as 0, whatever the back end returns.
                    plano.digitosCarteirinha = 0;
                    envioPlanos.planos.Add(plano);
                }
                return envioPlanos.planos;
            }
            return null;
        }


        /// <summary>
        /// Checks which exams a plan covers at a unit. For the marketplace origin, the agreement
        /// code is staged as CodigoAns, and for any other origin as idProduto. Each result record
        /// gives the exam id, a coverage flag and a restriction text.
        /// </summary>
        public EnvioExamesCobertura validarCobertura(string codigoInstituicao, string codigoUnidade, string codigoConvenio, string codigoPlano, string[] filtroExamesCobertura, string origem)
        {
            // Only the first exam code appears in the logged text, and it is read unconditionally,
            // so filtroExamesCobertura needs at least one element.
            string[] parametros = { "instituicao: " + codigoInstituicao + " unidade: " + codigoUnidade + " convenio: " + codigoConvenio + " plano: " + codigoPlano + " exames: " + filtroExamesCobertura[0].ToString() + "origem : " + origem };
            armazenarTxt(parametros, "validaCoberturaConvenio");
            _interop.Add("codigoInstituicao", codigoInstituicao);
            _interop.Add("codigoUnidade", codigoUnidade);
            _interop.InvokePB("GetConfigs", null, false);
            _solleVioBarramento = new SolleVioBarramento(_interop.Get("uri"), _interop.Get("scope"),
                _interop.Get("clientId"), _interop.Get("clientSecret"), _interop.Get("pxSubscriptionKey"));
            _solleVioBarramento.GetToken();


            FiltroExamesCoberturaPB filtroExamesCoberturaPB = new FiltroExamesCoberturaPB();
            filtroExamesCoberturaPB.exames = converterArrayExameFiltro(filtroExamesCobertura);

            _interop.Add("CodigoUnidade", codigoUnidade);
            if (origem == "marketplace")
            {
                _interop.Add("CodigoAns", codigoConvenio);
            }
            else
            {
                _interop.Add("idProduto", codigoConvenio);
            }
            _interop.Add("Origem", origem);
            _interop.Add("CodigoPlano", codigoPlano);
            _interop.InvokePB("CoberturaPlanosSolleVio", filtroExamesCoberturaPB, true);
            XmlDocument xmlDW = new XmlDocument();
            xmlDW.LoadXml(_interop.Get("XML"));

            XmlNodeList nodeListRows = xmlDW.SelectNodes("d_api_sollevio_exames_cobertura/d_api_sollevio_exames_cobertura_row");
            if (nodeListRows != null)
            {
                EnvioExamesCobertura envioExamesCobertura = new EnvioExamesCobertura();
                List<ExameCobertura> lstExames = new List<ExameCobertura>();
                foreach (XmlNode rowNodes in nodeListRows)
                {
                    foreach (XmlNode recordNode in rowNodes.SelectNodes("d_api_sollevio_exames_cobertura_group1"))
                    {
                        ExameCobertura exame = new ExameCobertura();
                        exame.id = recordNode.SelectSingleNode("smk_cod").InnerText;
                        // Boolean.Parse accepts only true or false text in any case, and empty
                        // text is treated as not covered.
                        exame.coberto = recordNode.SelectSingleNode("coberto").InnerText != "" ? Boolean.Parse(recordNode.SelectSingleNode("coberto").InnerText) : false;
                        exame.restricao = recordNode.SelectSingleNode("restricao").InnerText;
                        lstExames.Add(exame);
                    }
                }
                envioExamesCobertura.exames = lstExames;
                return envioExamesCobertura;
            }
            return null;
        }

        /// <summary>
        /// Asks the back end whether a unit serves a given CEP. The answer is the Atende output,
        /// which Boolean.Parse requires to be true or false text. Anything else, including empty,
        /// throws FormatException.
        /// </summary>
        public EnvioCEPCobertura validarCoberturaCEP(string codigoInstituicao, string codigoUnidade, string cep, string origem)
        {
            string[] parametros = { "instituicao: " + codigoInstituicao + " unidade: " + codigoUnidade + " cep: " + cep + " origem: " + origem };
            armazenarTxt(parametros, "validaCoberturaCEP");
            _interop.Add("codigoInstituicao", codigoInstituicao);
            _interop.Add("codigoUnidade", codigoUnidade);
            _interop.InvokePB("GetConfigs", null, false);
            _solleVioBarramento = new SolleVioBarramento(_interop.Get("uri"), _interop.Get("scope"),
                _interop.Get("clientId"), _interop.Get("clientSecret"), _interop.Get("pxSubscriptionKey"));
            _solleVioBarramento.GetToken();

            _interop.Add("CodigoUnidade", codigoUnidade);
            _interop.Add("CEP", cep);
            _interop.Add("Origem", origem);
            _interop.InvokePB("CoberturaCEPSolleVio", true, false);
            EnvioCEPCobertura envioCEPCobertura = new EnvioCEPCobertura();
            envioCEPCobertura.atende = Boolean.Parse(_interop.Get("Atende"));
            return envioCEPCobertura;
        }

        /// <summary>
        /// Builds a string of the given length from 36 symbols (A to Z and 0 to 9), picking each
        /// character independently from the shared generator. Length 7, as used throughout this
        /// class, gives 36^7 = 78,364,164,096 possible values. Length 0 gives an empty string.
        /// </summary>
        public string gerarIdentificadorAleatorio(int length)
        {
            return new string(Enumerable.Repeat("ABCDEFGHIJKLMNOPQRSTUVWXYZ0123456789", length)
              .Select(s => s[random.Next(s.Length)]).ToArray());
        }

        /// <summary>
        /// Uploads a local file and returns the URL the storage object exposes afterwards. The file
        /// path is also passed as the upload name, and the format is always FormatoArquivo.Bmp. The
        /// async upload is waited on synchronously. Any exception is written to the console and
        /// turned into a null return, so callers must treat null as a failed upload.
        /// </summary>
        public string enviarImagemStorage(string logotipo)
        {
            try
            {
                var storageCloud = ConfigurarAzureStorage();
                using (var stream = File.OpenRead(logotipo))
                {
                    stream.Position = 0;
                    storageCloud.UploadFileAsync(stream, logotipo, FormatoArquivo.Bmp).GetAwaiter().GetResult();
                }
                return storageCloud.urlLogoTipo;
            }
            catch (Exception ex)
            {
                Console.WriteLine("Erro no envio da imagem para o storage: " + ex.Message);
                return null;
            }
        }

        /// <summary>
        /// Builds a storage client from the Azure:connectionString and Azure:container settings. A
        /// new one is created for every upload.
        /// </summary>
        private AzureStorage ConfigurarAzureStorage()
        {
            var azureConnectionString = GerenciadorConfiguracoes.AppSetting["Azure:connectionString"];
            var azureContainer = GerenciadorConfiguracoes.AppSetting["Azure:container"];
            return new AzureStorage(azureConnectionString, azureContainer);
        }

        /// <summary>
        /// Publishes a JSON string to a named queue, connecting to the broker on first use.
        /// QueueDeclare is durable, non-exclusive and not auto-deleted, and declaring an existing
        /// queue with the same settings leaves it as it is. Publishing to the default exchange ""
        /// routes the message to the queue whose name equals the routing key. Errors in declare or
        /// publish return false. Connecting happens before the try block, so a connection failure
        /// propagates to the caller instead.
        /// </summary>
        public bool adicionarFila(string parametroJson, string nomeFila)
        {
            // The string itself is serialized again for the file, so the logged content is a
            // quoted, escaped JSON string and not the raw payload.
            armazenarJson(parametroJson, nomeFila);
            if (!conexaoRabbitRealizada)
            {
                criarConnectionFactoryRabbitMQ();
            }

            try
            {
                channel.QueueDeclare(nomeFila, true, false, false, null);
                // The body is the UTF-8 bytes of the string as given, with no basic properties
                // set.
                var body = Encoding.UTF8.GetBytes(parametroJson);
                channel.BasicPublish("", nomeFila, null, body);

                return true;

            }
            catch (Exception)
            {
                return false;
            }
        }


        /// <summary>
        /// Asks the bus for standard-table procedures matching a name and type. A non-empty reply
        /// is deserialized as a list of ServicoTabelaPadrao and, together with the local service
        /// code and type, sent to RegistrarMatchTabelaPadraoServicos. An empty or null reply
        /// records nothing.
        /// </summary>
        public void validarMatchServicos(string codigoInstituicao, string nome, string tipo, string smk_cod, string smk_tipo)
        {
            _interop.Add("codigoInstituicao", codigoInstituicao);
            _interop.InvokePB("GetConfigs", null, false);
            _solleVioBarramento = new SolleVioBarramento(_interop.Get("uri"), _interop.Get("scope"),
                _interop.Get("clientId"), _interop.Get("clientSecret"), _interop.Get("pxSubscriptionKey"));
            _solleVioBarramento.GetToken();
            var retorno = _solleVioBarramento.ObterMatchProcedimentos(nome, tipo);
            if (!string.IsNullOrEmpty(retorno))
            {
                MatchServico matchServico = new MatchServico();
                var matchServicoLista = JsonConvert.DeserializeObject<List<ServicoTabelaPadrao>>(retorno);

                matchServico.servicosTabelaPadrao = matchServicoLista.ToArray();

                _interop.Add("Smk_cod", smk_cod);
                _interop.Add("Smk_tipo", smk_tipo);

                _interop.InvokePB("RegistrarMatchTabelaPadraoServicos", matchServico, true);
            }
        }

        /// <summary>
        /// Reserves an exam slot. Dates are normalized to the back end's formats and the origin
        /// code to its name, and ReservaHorario then runs with Tipo exame. The protocol number and
        /// collection fee are returned, and codigoReservaExame is always empty.
        /// </summary>
        public RetornoReservaExame reservarExame(string codigoInstituicao, ReservaExame reservaExame)
        {
            armazenarJson(reservaExame, "reservaexame");
            _interop.Add("codigoInstituicao", codigoInstituicao);
            _interop.Add("codigoUnidade", reservaExame.codigoUnidade);
            _interop.InvokePB("GetConfigs", null, false);
            _solleVioBarramento = new SolleVioBarramento(_interop.Get("uri"), _interop.Get("scope"),
                _interop.Get("clientId"), _interop.Get("clientSecret"), _interop.Get("pxSubscriptionKey"));
            _solleVioBarramento.GetToken();

            reservaExame.paciente.dataNascimento = tratarData(reservaExame.paciente.dataNascimento, "date");
            reservaExame.exame.dataHora = tratarData(reservaExame.exame.dataHora, "datetime");
            reservaExame.origem = tratarOrigem(reservaExame.origem);

            _interop.Add("Tipo", "exame");
            _interop.InvokePB("ReservaHorario", reservaExame, true);

            var protocolo = _interop.Get("PROTOCOLO");

            var taxaColeta = _interop.Get("TaxaColeta");
            double taxaFinal = 0;

            // The fee accepts a decimal comma and uses the invariant culture, so "12,50" becomes
            // 12.5. An empty or missing value leaves it at 0.
            if (!string.IsNullOrEmpty(taxaColeta))
            {
                taxaFinal = Double.Parse(taxaColeta.Replace(',', '.'), CultureInfo.InvariantCulture);
            }

            return new RetornoReservaExame()
            {
                protocolo = protocolo,
                codigoReservaExame = "",
                taxaColeta = taxaFinal
            };
        }

        /// <summary>
        /// "0" maps to marketplace and "1" to auto_agendamento. Any other text, including a name
        /// already mapped, is returned unchanged. The argument must be non-null, since Equals is
        /// called on it.
        /// </summary>
        private string tratarOrigem(string origem)
        {
            if (origem.Equals("0"))
                return "marketplace";
            else if (origem.Equals("1"))
                return "auto_agendamento";
            else
                return origem;
        }

        /// <summary>
        /// Vaccine counterpart of reservarExame. It applies the same date and origin normalization
        /// and the same fee parsing, with Tipo vacina and an always-empty codigoReservaVacina.
        /// </summary>
        public RetornoReservaVacina reservarVacina(string codigoInstituicao, ReservaVacina reservaVacina)
        {
            armazenarJson(reservaVacina, "reservavacina");
            _interop.Add("codigoInstituicao", codigoInstituicao);
            _interop.Add("codigoUnidade", reservaVacina.codigoUnidade);
            _interop.InvokePB("GetConfigs", null, false);
            _solleVioBarramento = new SolleVioBarramento(_interop.Get("uri"), _interop.Get("scope"),
                _interop.Get("clientId"), _interop.Get("clientSecret"), _interop.Get("pxSubscriptionKey"));
            _solleVioBarramento.GetToken();

            reservaVacina.paciente.dataNascimento = tratarData(reservaVacina.paciente.dataNascimento, "date");
            reservaVacina.vacina.dataHora = tratarData(reservaVacina.vacina.dataHora, "datetime");
            reservaVacina.origem = tratarOrigem(reservaVacina.origem);

            _interop.Add("Tipo", "vacina");
            _interop.InvokePB("ReservaHorario", reservaVacina, true);

            var protocolo = _interop.Get("PROTOCOLO");

            var taxaColeta = _interop.Get("TaxaColeta");
            double taxaFinal = 0;

            if (!string.IsNullOrEmpty(taxaColeta))
            {
                taxaFinal = Double.Parse(taxaColeta.Replace(',', '.'), CultureInfo.InvariantCulture);
            }

            return new RetornoReservaVacina()
            {
                protocolo = protocolo,
                codigoReservaVacina = "",
                taxaColeta = taxaFinal
            };
        }

        /// <summary>
        /// Cancels a pending reservation through CancelaReservaSemAgendamento. No values are staged
        /// here, so the call receives whatever _interop already holds.
        /// </summary>
        public async Task cancelarReserva()
        {
            _interop.InvokePB("CancelaReservaSemAgendamento", true, false);
            await Task.CompletedTask;
        }

        /// <summary>
        /// Loads configuration for the booking's institution and unit, writes the request to a file
        /// when file logging is on, then passes the whole object to CancelaAgendamento. Nothing is
        /// read back.
        /// </summary>
        public async Task cancelarAgendamento(CancelaAgendamento cancelaAgendamento)
        {
            _interop.Add("codigoInstituicao", cancelaAgendamento.codigoInstituicao);
            _interop.Add("codigoUnidade", cancelaAgendamento.codigoUnidade);
            _interop.InvokePB("GetConfigs", null, false);
            armazenarJson(cancelaAgendamento, "cancelamentoAgendamento");
            _interop.InvokePB("CancelaAgendamento", cancelaAgendamento, true);

            await Task.CompletedTask;
        }

        /// <summary>
        /// Serializes any object to a single-line JSON file named tipo_XXXXXXX.json in
        /// c:\smart\temp, with seven random characters. It writes only when ArmazenarJson:ativo is
        /// set, and that setting must then be true or false text, because Boolean.Parse throws on
        /// anything else. The write is started and not awaited, so the method returns before the
        /// file is complete.
        /// </summary>
        private void armazenarJson(object classObject, string tipo)
        {
            if (!string.IsNullOrEmpty(GerenciadorConfiguracoes.AppSetting["ArmazenarJson:ativo"])
                && Boolean.Parse(GerenciadorConfiguracoes.AppSetting["ArmazenarJson:ativo"]))
            {
                string[] enviarJson = { Newtonsoft.Json.JsonConvert.SerializeObject(classObject) };
                string indexArquivo = gerarIdentificadorAleatorio(7);
                File.WriteAllLinesAsync(@"c:\smart\temp\" + tipo + "_" + indexArquivo + ".json", enviarJson);
            }
        }

        private void armazenarJsonConsulta(object classObject, string tipo)
        {
            string[] enviarJson = { Newtonsoft.Json.JsonConvert.SerializeObject(classObject) };
            string indexArquivo = gerarIdentificadorAleatorio(7);
            File.WriteAllLinesAsync(@"c:\smart\temp\" + tipo + "_" + indexArquivo + ".json", enviarJson);
        }

        /// <summary>
        /// Same switch and naming rule as armazenarJson, but it writes the given lines as-is to a
        /// .txt file.
        /// </summary>
        private void armazenarTxt(string[] parametros, string tipo)
        {
            if (!string.IsNullOrEmpty(GerenciadorConfiguracoes.AppSetting["ArmazenarJson:ativo"])
                && Boolean.Parse(GerenciadorConfiguracoes.AppSetting["ArmazenarJson:ativo"]))
            {
                string indexArquivo = gerarIdentificadorAleatorio(7);
                File.WriteAllLinesAsync(@"c:\smart\temp\" + tipo + "_" + indexArquivo + ".txt", parametros);
            }
        }

        /// <summary>
        /// Copies a provider image to cloud storage. BaixarImagemPrestador returns a local path.
        /// The file is uploaded, and the resulting URL is stored through GravarUrlImagemPrestador
        /// with the same two codes staged again. An empty path or a failed upload (null URL) ends
        /// the method without storing anything.
        /// </summary>
        public async Task enviarImagemPrestador(long psv_cod, long psv_img_cod_foto)
        {
            _interop.Add("PsvCod", psv_cod);
            _interop.Add("PsvImgCodFoto", psv_img_cod_foto);
            _interop.InvokePB("BaixarImagemPrestador", true, false);
            var caminhoImagem = _interop.Get("CaminhoImagem");
            if (!string.IsNullOrEmpty(caminhoImagem))
            {
                var urlImagem = enviarImagemStorage(caminhoImagem);
                if (urlImagem == null)
                {
                    return;
                }
                _interop.Add("PsvCod", psv_cod);
                _interop.Add("PsvImgCodFoto", psv_img_cod_foto);
                _interop.Add("UrlImagemPrestador", urlImagem);
                _interop.InvokePB("GravarUrlImagemPrestador", true, false);
            }
            await Task.CompletedTask;
        }

        /// <summary>
        /// Confirms or cancels a consultation through the direct client. ValidarErro is switched
        /// off for the duration, and configuration comes from GetConfigsComunicacaoDiretaSolleVio
        /// instead of GetConfigs. The method waits three seconds after obtaining the token.
        /// "sucesso" sends CONFIRMED with the given message, "erro" sends a cancellation, and any
        /// other status sends nothing and returns an empty string. Both the request and the reply
        /// are passed to logEnvio, whose StatusAgendamento event keeps ValidarErro false.
        /// </summary>
        public async Task<string> enviarStatusAgendamentoConsulta(string statusAgendamento, string codigoUnidade, string codigoInstituicao, string codigoAgendamento, string mensagemAgendamento)
        {
            _interop.ValidarErro = false;
            _interop.Add("codigoInstituicao", codigoInstituicao);
            _interop.Add("codigoUnidade", codigoUnidade);
            _interop.InvokePB("GetConfigsComunicacaoDiretaSolleVio", null, false);

            _solleVioComunicacaoDireta = new SolleVioComunicacaoDireta(_interop.Get("uriSolleVio"), _interop.Get("tenants"),
                _interop.Get("clientIdSolleVio"), _interop.Get("clientSecretSolleVio"), _interop.Get("userIdSolleVio"));
            _solleVioComunicacaoDireta.GetToken();
            await Task.Delay(3000);
            string retornoStatusAgendamentoConsulta = "";
            if (statusAgendamento == "sucesso")
            {
                StatusConfirmaAgendamentoConsulta statusConfirmaAgendamentoConsulta = new StatusConfirmaAgendamentoConsulta(codigoAgendamento, "CONFIRMED", mensagemAgendamento);
                logEnvio(Newtonsoft.Json.JsonConvert.SerializeObject(statusConfirmaAgendamentoConsulta), "StatusAgendamento");
                retornoStatusAgendamentoConsulta = _solleVioComunicacaoDireta.confirmarAgendamentoConsulta(codigoAgendamento, Newtonsoft.Json.JsonConvert.SerializeObject(statusConfirmaAgendamentoConsulta));
                logEnvio(retornoStatusAgendamentoConsulta, "StatusAgendamento");
            }
            else if (statusAgendamento == "erro")
            {
                // The cancellation option id "c-5" and the false flag are fixed values passed to
                // the constructor as they stand.
                StatusCancelaAgendamentoConsulta statusCancelaAgendamentoConsulta = new StatusCancelaAgendamentoConsulta("c-5", false);
                logEnvio("CodigoAgendamento: " + codigoAgendamento + "cancelation_option_id: c-5", "StatusAgendamento");
                retornoStatusAgendamentoConsulta = _solleVioComunicacaoDireta.cancelarAgendamentoConsulta(codigoAgendamento, Newtonsoft.Json.JsonConvert.SerializeObject(statusCancelaAgendamentoConsulta));
                logEnvio(retornoStatusAgendamentoConsulta, "StatusAgendamento");
            }
            // The fields are concatenated with labels and no separators into one line. That line
            // is written to a .json file whatever the ArmazenarJson:ativo setting is.
            string[] dados = { "statusAgendamento:" + statusAgendamento
                 + "codigoUnidade:" + codigoUnidade
                 + "instituicao:" + codigoInstituicao
                 + "codigoAgendamento: " + codigoAgendamento
                 + "mensagemAgendamento: " + mensagemAgendamento };
            string indexArquivo = gerarIdentificadorAleatorio(7);
            File.WriteAllLinesAsync(@"c:\smart\temp\StatusAgendamentoConsulta_" + indexArquivo + ".json", dados);

            // Restores ValidarErro only on a normal return. An exception thrown earlier leaves it
            // false on _interop.
            _interop.ValidarErro = true;

            return retornoStatusAgendamentoConsulta;
        }


        /// <summary>
        /// Wraps a convenio authorization result in a StatusAgendamento. The unit, booking code,
        /// procedures, check-in link, check-in number and QR code are copied into a new object,
        /// serialized to JSON, and sent as the message of status autorizacao_convenio. The status
        /// is then published and written to a file when file logging is on.
        /// </summary>
        public async Task enviarStatusAgendamentoAutorizacaoConvenio(StatusAgendamentoAutorizacaoConvenio statusAgendamentoAutorizacaoConvenio, string codigoInstituicao)
        {
            StatusAgendamentoAutorizacaoConvenio statusAgendamentoConvenio = new StatusAgendamentoAutorizacaoConvenio(statusAgendamentoAutorizacaoConvenio.codigoUnidade,
                statusAgendamentoAutorizacaoConvenio.codigoAgendamento, statusAgendamentoAutorizacaoConvenio.procedimentos,
                statusAgendamentoAutorizacaoConvenio.linkCheckin, statusAgendamentoAutorizacaoConvenio.numeroCheckin, statusAgendamentoAutorizacaoConvenio.qrCode);
            var retorno = JsonConvert.SerializeObject(statusAgendamentoConvenio);
            StatusAgendamento statusAgendamento = new StatusAgendamento(codigoInstituicao, statusAgendamentoConvenio.codigoAgendamento, "autorizacao_convenio", retorno);
            enviarStatusAutorizacaoConvenio(statusAgendamento, statusAgendamentoConvenio.codigoUnidade, codigoInstituicao);
            armazenarJson(statusAgendamento, "StatusAutorizacaoConvenio");
            await Task.CompletedTask;
        }

        private T GetValue<T>(string retornoStatusAgendamentoConsulta)
        {
            return (T)Convert.ChangeType(retornoStatusAgendamentoConsulta, typeof(T));
        }

        /// <summary>
        /// Passes the reservation straight to the back end without loading configuration first, and
        /// returns only its protocolo output wrapped in a JSON object.
        /// </summary>
        public string reservarConsulta(string codigoInstituicao, ReservaConsulta reservaConsulta)
        {
            _interop.InvokePB("ReservarHorárioConsulta", reservaConsulta, true);
            return JsonConvert.SerializeObject(new { protocolo = _interop.Get("protocolo") });
        }


        /// <summary>
        /// Validates booking data in the back end and returns its resultadoValidacao output wrapped
        /// in a JSON object. No configuration is loaded and nothing is published.
        /// </summary>
        public string validarDadosAgendamentoConsulta(string codigoInstituicao, AgendamentoValidacaoConsulta agendamentoValidacaoConsulta)
        {
            _interop.InvokePB("ValidarDadosAgendamentoConsulta", agendamentoValidacaoConsulta, true);
            return JsonConvert.SerializeObject(new { resultadoValidacao = _interop.Get("resultadoValidacao") });
        }

    }
}
