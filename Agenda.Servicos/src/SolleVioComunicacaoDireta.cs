/*
 * Talks to an appointment service that issues a token from a login form and then accepts confirm
 * and cancel requests, one appointment code at a time. GetToken must run before the others,
 * because they send the stored _token as a Bearer header. Paths are appended to uri with no
 * separator, so uri must end in '/'. Confirm and cancel catch every WebException: they return the
 * service's body on success or a text starting with an error prefix, and the caller has to tell
 * the two apart.
 */
using Newtonsoft.Json;
using System;
using System.Net;
using System.Text;
using System.Net.Http;
using System.Text.Json;
using System.IO;

namespace Agenda.Servicos
{
    internal class SolleVioComunicacaoDireta
    {
        /// <summary>
        /// Null until GetToken assigns it.
        /// </summary>
        private string _token;

        public string uri { get; set; }
        public string tenants { get; set; }
        public string clientId { get; set; }
        public string clientSecret { get; set; }
        public string userId { get; set; }

        public SolleVioComunicacaoDireta(string uri, string tenants, string clientId, string clientSecret, string userId)
        {
            this.uri = uri;
            this.tenants = tenants;
            this.clientId = clientId;
            this.clientSecret = clientSecret;
            this.userId = userId;

        }

        /// <summary>
        /// Posts client_id, client_secret and user_id as a form to uri + "login" and keeps
        /// access_token from the JSON reply; no scope and no subscription-key header are sent. A
        /// failure throws and leaves _token unchanged.
        /// </summary>
        public void GetToken()
        {
            var str = "client_id=" + clientId;
            str += "&client_secret=" + clientSecret;
            str += "&user_id=" + userId;

            WebClient client = new WebClient();
            client.Headers.Add("Content-Type", "application/x-www-form-urlencoded");

            // These are static settings that apply process-wide; each method sets them again, so
            // they hold whichever method is called first.
            System.Net.ServicePointManager.Expect100Continue = false;
            System.Net.ServicePointManager.SecurityProtocol = System.Net.SecurityProtocolType.Tls12;

            var postData = System.Text.Encoding.ASCII.GetBytes(str);

            var responsebytes = client.UploadData(uri + "login", postData);

            var responsebody = Newtonsoft.Json.JsonConvert.DeserializeObject<JsonResponse>(System.Text.Encoding.ASCII.GetString(responsebytes));
            _token = responsebody.access_token;
        }

        public string confirmarAgendamentoConsulta(string codigoAgendamento, string statusConfirmaAgendamentoConsulta)
        {
            // With a uri ending in "/api/" and code 123, this posts to
            // ".../api/appointments/123/confirm" with the caller's string as the JSON body.
            var url = uri + "appointments/" + codigoAgendamento + "/confirm";
            String resposta = "";

            WebClient client = new WebClient();
            client.Headers.Add("Content-Type", "application/json");
            client.Headers[HttpRequestHeader.Authorization] = "Bearer " + _token;

            System.Net.ServicePointManager.Expect100Continue = false;
            System.Net.ServicePointManager.SecurityProtocol = System.Net.SecurityProtocolType.Tls12;

            // The caller supplies the whole JSON body; nothing here builds or checks it.
            var dados = System.Text.Encoding.UTF8.GetBytes(statusConfirmaAgendamentoConsulta);

            try
            {
                var responsebytes = client.UploadData(url, dados);
                resposta = System.Text.Encoding.UTF8.GetString(responsebytes);
            }
            catch (WebException e) when (e.Response == null)
            {
                return "Erro no envio da confirmação do agendamento: " + codigoAgendamento + " - " + e.Message;
            }
            catch (WebException e)
            {
                // Failures are returned, not thrown, as a string starting "Erro no envio da
                // confirmação do agendamento:" followed by the code and the server's body (or the
                // error's message when no answer came). Callers must check for this prefix.
                using (var stream = new StreamReader(e.Response.GetResponseStream()))
                {
                    return "Erro no envio da confirmação do agendamento: " + codigoAgendamento + " - " + stream.ReadToEnd();
                }
            }

            return resposta;
        }
        /// <summary>
        /// Follows the same flow as confirmarAgendamentoConsulta, against
        /// "appointments/{code}/cancel". Its failure text starts with "Erro no envio do
        /// cancelamento do agendamento:", so a caller that checks only for the confirm prefix will
        /// not match it.
        /// </summary>
        public string cancelarAgendamentoConsulta(string codigoAgendamento, string statusCancelaAgendamentoConsulta)
        {
            var url = uri + "appointments/" + codigoAgendamento + "/cancel";
            String resposta = "";

            WebClient client = new WebClient();
            client.Headers.Add("Content-Type", "application/json");
            client.Headers[HttpRequestHeader.Authorization] = "Bearer " + _token;

            System.Net.ServicePointManager.Expect100Continue = false;
            System.Net.ServicePointManager.SecurityProtocol = System.Net.SecurityProtocolType.Tls12;

            var dados = System.Text.Encoding.UTF8.GetBytes(statusCancelaAgendamentoConsulta);

            try
            {
                var responsebytes = client.UploadData(url, dados);
                resposta = System.Text.Encoding.UTF8.GetString(responsebytes);
            }
            catch (WebException e) when (e.Response == null)
            {
                // Both failure cases give the code, then " - ", then the detail; for code 123 that
                // is "Erro no envio do cancelamento do agendamento: 123 - " followed by the
                // message or the server body.
                return "Erro no envio do cancelamento do agendamento: " + codigoAgendamento + " - " + e.Message;
            }
            catch (WebException e)
            {
                using (var stream = new StreamReader(e.Response.GetResponseStream()))
                {
                    return "Erro no envio do cancelamento do agendamento: " + codigoAgendamento + " - " + stream.ReadToEnd();
                }
            }

            return resposta;
        }

        /// <summary>
        /// The property names match the login reply's JSON keys, so JsonConvert can fill them.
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
