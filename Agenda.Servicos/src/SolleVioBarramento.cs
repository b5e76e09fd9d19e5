/*
 * Wraps one REST gateway reached at uri, which identifies the caller by a subscription key sent as
 * the Px-Subscription-Key header on every request. GetToken must run first: it stores the access
 * token in _token, every other call sends that as a Bearer header, and nothing here renews it.
 * Publicador posts JSON to a publisher endpoint, ObterMatchProcedimentos and ObterUrlToken read
 * data, and ArmazenarImagem uploads a file and then hands the returned id to ObterUrlImagem for
 * its URL. Error handling differs by method: Publicador and ObterMatchProcedimentos return the
 * error text as their result, ObterUrlImagem logs and returns an empty string, and ObterUrlToken
 * and ArmazenarImagem let exceptions out.
 */
using Agenda.Modelo;
using Newtonsoft.Json;
using System;
using System.Net;
using System.Threading.Tasks;
using System.Text;
using System.Net.Http;
using System.Text.Json;
using System.IO;

namespace Agenda.Servicos
{
    internal class SolleVioBarramento
    {
        /// <summary>
        /// Null until GetToken runs; before that, the other calls send the header value "Bearer "
        /// with no token after it.
        /// </summary>
        private string _token;

        public string uri { get; set; }
        public string scope { get; set; }
        public string clientId { get; set; }
        public string clientSecret { get; set; }
        public string pxSubscriptionKey { get; set; }

        public SolleVioBarramento(string uri, string scope, string clientId, string clientSecret, string pxSubscriptionKey)
        {
            this.uri = uri;
            this.scope = scope;
            this.clientId = clientId;
            this.clientSecret = clientSecret;
            this.pxSubscriptionKey = pxSubscriptionKey;

        }

        /// <summary>
        /// Posts scope, client_id and client_secret, joined with '&amp;' exactly as given, as a
        /// form body to uri + "/auth/v1/token" and keeps access_token from the JSON answer. An HTTP
        /// or network failure throws WebException and leaves _token as it was.
        /// </summary>
        public void GetToken()
        {
            var str = "scope=" + scope;
            str += "&client_id=" + clientId;
            str += "&client_secret=" + clientSecret;

            WebClient client = new WebClient();
            client.Headers.Add("Px-Subscription-Key", pxSubscriptionKey);
            client.Headers.Add("Content-Type", "application/x-www-form-urlencoded");

            // Both settings are static on ServicePointManager, so they apply process-wide to later
            // connections, not just to this client; each method sets them again before its
            // request. Setting Expect100Continue to false sends the body without first waiting for
            // a 100 Continue reply.
            System.Net.ServicePointManager.Expect100Continue = false;
            System.Net.ServicePointManager.SecurityProtocol = System.Net.SecurityProtocolType.Tls12;

            var postData = System.Text.Encoding.ASCII.GetBytes(str);

            // UploadData without a method name sends a POST.
            var responsebytes = client.UploadData(uri + "/auth/v1/token", postData);

            // The reply is decoded as ASCII and only access_token is kept in _token.
            var responsebody = Newtonsoft.Json.JsonConvert.DeserializeObject<JsonResponse>(System.Text.Encoding.ASCII.GetString(responsebytes));
            _token = responsebody.access_token;
        }

        /// <summary>
        /// Maps the request type to a publisher endpoint. A type not listed posts to the bare
        /// "/publicador/v1/" path. For example, UNIDADES_VACINAS posts to uri +
        /// "/publicador/v1/unidade.publicarVacinas".
        /// </summary>
        public string Publicador(Modelo.SolleVio.TipoSolicitacao tipoSolicitacao, string conteudo)
        {
            var url = uri + "/publicador/v1/";
            String resposta = "";
            switch (tipoSolicitacao)
            {
                case Modelo.SolleVio.TipoSolicitacao.UNIDADES:
                    url += "publicarUnidades";
                    break;

                case Modelo.SolleVio.TipoSolicitacao.UNIDADES_EXAMES:
                    url += "unidade.publicarExames";
                    break;

                case Modelo.SolleVio.TipoSolicitacao.UNIDADES_VACINAS:
                    url += "unidade.publicarVacinas";
                    break;

                case Modelo.SolleVio.TipoSolicitacao.UNIDADES_CONVENIOS:
                    url += "unidade.publicarConvenios";
                    break;

                case Modelo.SolleVio.TipoSolicitacao.UNIDADES_EXAMES_HORARIOS:
                    url += "unidade.exames.publicarHorario";
                    break;

                case Modelo.SolleVio.TipoSolicitacao.UNIDADES_VACINAS_HORARIOS:
                    url += "unidade.vacinas.publicarHorario";
                    break;

                case Modelo.SolleVio.TipoSolicitacao.STATUS:
                    url += "agendamento.publicarStatus";
                    break;
            }

            WebClient client = new WebClient();
            client.Headers.Add("Px-Subscription-Key", pxSubscriptionKey);
            client.Headers.Add("Content-Type", "application/json");
            client.Headers[HttpRequestHeader.Authorization] = "Bearer " + _token;

            System.Net.ServicePointManager.Expect100Continue = false;
            System.Net.ServicePointManager.SecurityProtocol = System.Net.SecurityProtocolType.Tls12;

            // Encodes as UTF-8, unlike the ASCII used for the token form, so non-ASCII characters
            // in the JSON content survive.
            var dados = System.Text.Encoding.UTF8.GetBytes(conteudo);

            try
            {
                var responsebytes = client.UploadData(url, dados);
                resposta = System.Text.Encoding.UTF8.GetString(responsebytes);
            }
            catch (WebException e) when (e.Response == null)
            {
                return e.Message;
            }
            catch (WebException e)
            {
                using (var stream = new StreamReader(e.Response.GetResponseStream()))
                {
                    return stream.ReadToEnd();
                }
            }

            return resposta;
        }

        /// <summary>
        /// GETs uri + "/v1/arquivos/" + token and returns the body; the token argument is a path
        /// segment, separate from the _token sent in the header. Unlike its neighbours it does not
        /// catch WebException, so HTTP and network errors reach the caller.
        /// </summary>
        public string ObterUrlToken(string token)
        {
            var url = uri + "/v1/arquivos/" + token;

            WebClient client = new WebClient();
            client.Headers.Add("Px-Subscription-Key", pxSubscriptionKey);
            client.Headers.Add("Content-Type", "application/json");
            client.Headers[HttpRequestHeader.Authorization] = "Bearer " + _token;

            System.Net.ServicePointManager.Expect100Continue = false;
            System.Net.ServicePointManager.SecurityProtocol = System.Net.SecurityProtocolType.Tls12;

            return client.DownloadString(url);
        }

        /// <summary>
        /// GETs the match endpoint with the two values as query parameters. For "hemograma" and
        /// "EX", the request goes to uri + "/padrao/v1/procedimentos/match?q=hemograma&amp;tp=EX".
        /// Errors come back as the return value in the same two ways as in Publicador.
        /// </summary>
        public string ObterMatchProcedimentos(string nomeProcedimento, string tipoProcedimento)
        {
            var url = uri + "/padrao/v1/procedimentos/match";

            string responsestring = String.Empty;

            WebClient client = new WebClient();
            client.Headers.Add("Px-Subscription-Key", pxSubscriptionKey);
            client.Headers.Add("Content-Type", "application/json");
            client.Headers[HttpRequestHeader.Authorization] = "Bearer " + _token;

            client.QueryString.Add("q", nomeProcedimento);
            client.QueryString.Add("tp", tipoProcedimento);

            System.Net.ServicePointManager.Expect100Continue = false;
            System.Net.ServicePointManager.SecurityProtocol = System.Net.SecurityProtocolType.Tls12;

            try
            {
                responsestring = client.DownloadString(url);
            }
            catch (WebException e) when (e.Response == null)
            {
                return e.Message;
            }
            catch (WebException e)
            {
                using (var stream = new StreamReader(e.Response.GetResponseStream()))
                {
                    return stream.ReadToEnd();
                }
            }

            return responsestring;
        }

        /// <summary>
        /// Uploads the file at caminhoImagem as the multipart field "arquivo", reads the "id"
        /// string from a success reply, then returns ObterUrlImagem(id). A reply without "id" makes
        /// GetProperty throw KeyNotFoundException. Because ObterUrlImagem returns an empty string
        /// on failure, an empty result can still follow a successful upload.
        /// </summary>
        public async Task<string> ArmazenarImagem(string caminhoImagem)
        {
            var url = uri + "/v1/arquivos";
            var idImagem = "";

            // A new HttpClient is created for each call and disposed when the method ends; the
            // headers can go on DefaultRequestHeaders because this client sends just one request.
            using var cliente = new System.Net.Http.HttpClient();
            using (var formData = new MultipartFormDataContent())
            {
                cliente.DefaultRequestHeaders.Add("Authorization", "Bearer " + _token);
                cliente.DefaultRequestHeaders.Add("Px-Subscription-Key", pxSubscriptionKey);

                try
                {
                    // The full path is sent as the part's file name. The FileStream belongs to the
                    // StreamContent and is closed when formData is disposed. A missing file throws
                    // FileNotFoundException, which is not an HttpRequestException and so is not
                    // logged here.
                    formData.Add(new StreamContent(new FileStream(caminhoImagem, FileMode.Open, FileAccess.Read)), "arquivo", caminhoImagem);
                    var resposta = await cliente.PostAsync(url, formData);
                    if (resposta.IsSuccessStatusCode)
                    {
                        var stringResposta = await resposta?.Content?.ReadAsStringAsync();
                        using (var conteudoJson = JsonDocument.Parse(stringResposta ?? string.Empty))
                        {
                            var root = conteudoJson.RootElement;

                            root = root.GetProperty("id");
                            idImagem = root.GetString();
                            Console.WriteLine("Id Imagem " + idImagem);
                        }
                    }
                    else
                    {
                        // A non-success status throws, and so does a transport failure
                        // (HttpRequestException) once it is logged.
                        throw new Exception(string.Format("Erro ao enviar imagem para o barramento: {0} - {1}", resposta.StatusCode, resposta.ReasonPhrase));
                    }
                }
                catch (HttpRequestException e)
                {
                    Console.WriteLine("Erro no envio da imagem para o barramento: " + e.Message);
                    throw;
                }
            }

            // Reached only when the upload succeeded and idImagem was read; every failure path
            // above throws first.
            return ObterUrlImagem(idImagem);
        }

        /// <summary>
        /// GETs the file entry with yearExtendedExpiration=true and returns the raw body as the
        /// URL, without parsing it. Any WebException is logged to the console, with the server body
        /// when one came back, and the method then returns an empty string.
        /// </summary>
        public string ObterUrlImagem(string idImagem)
        {
            var url = uri + "/v1/arquivos/" + idImagem + "?yearExtendedExpiration=true";
            String resposta = "";

            WebClient client = new WebClient();
            client.Headers.Add("Px-Subscription-Key", pxSubscriptionKey);
            client.Headers[HttpRequestHeader.Authorization] = "Bearer " + _token;

            try
            {
                resposta = client.DownloadString(url);
                Console.WriteLine("Url da imagem retornada pelo barramento: " + resposta);
            }
            catch (WebException e) when (e.Response == null)
            {
                Console.WriteLine("Erro na obtencao da url no barramento: " + e.Message);
            }
            catch (WebException e)
            {
                using (var responseStream = e.Response.GetResponseStream())
                {
                    using (var streamReader = new StreamReader(responseStream))
                    {
                        string objRetorno = streamReader.ReadToEnd();
                        Console.WriteLine("Erro na obtencao da url no barramento: " + objRetorno);
                    }
                }
            }

            return resposta;
        }

        /// <summary>
        /// The property names match the token reply's JSON keys, so JsonConvert can fill them.
        /// </summary>
        private class JsonResponse
        {
            public string access_token { get; set; }
            public string token_type { get; set; }

        }

        private class UrlMidia
        {
            public string url { get; set; }
        }
    }
}
