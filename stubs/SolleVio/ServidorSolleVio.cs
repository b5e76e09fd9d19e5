// Stand-in for two outside servers that can't be had here: the SolleVio platform (its bus under
// /barramento: token, publicador, arquivos, procedure match; its direct API under /direta: login,
// appointment confirm and cancel) and the Syletro SOAP service IntegracaoSmart (under /syletro).
// It issues tokens, keeps what it receives and lists it back under /recebidos. Run it on
// 127.0.0.1 (the back-office stand-in's GetConfigs points the services at port 5100).
using Microsoft.AspNetCore.Builder;
using Microsoft.AspNetCore.Http;
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text.Json;
using System.Threading.Tasks;
using System.Xml.Linq;

public class ServidorSolleVio
{
    private readonly ConcurrentDictionary<string, bool> tokens = new ConcurrentDictionary<string, bool>();
    private readonly ConcurrentDictionary<string, (string Tipo, byte[] Conteudo)> arquivos = new ConcurrentDictionary<string, (string, byte[])>();
    private readonly ConcurrentQueue<object> recebidos = new ConcurrentQueue<object>();

    public static void Main(string[] args)
    {
        Criar(args).Run();
    }

    public static WebApplication Criar(string[] args)
    {
        var servidor = new ServidorSolleVio();
        WebApplication app = WebApplication.CreateBuilder(args).Build();

        app.MapPost("/barramento/auth/v1/token", (HttpRequest pedido) =>
            servidor.EmitirToken(pedido.Headers["Px-Subscription-Key"], pedido.Form["client_id"], pedido.Form["client_secret"]));
        app.MapPost("/direta/login", (HttpRequest pedido) =>
            servidor.EmitirToken("direta", pedido.Form["client_id"], pedido.Form["client_secret"]));
        app.MapPost("/barramento/publicador/v1/{topico}", async (HttpRequest pedido, string topico) =>
            servidor.Autorizado(pedido) ? servidor.Guardar("publicador", topico, await Ler(pedido)) : Results.Unauthorized());
        app.MapPost("/direta/appointments/{codigo}/{acao}", async (HttpRequest pedido, string codigo, string acao) =>
            servidor.Autorizado(pedido) ? servidor.Guardar("appointments", codigo + "/" + acao, await Ler(pedido)) : Results.Unauthorized());
        app.MapPost("/barramento/v1/arquivos", async (HttpRequest pedido) =>
        {
            IFormFile arquivo = servidor.Autorizado(pedido) ? (await pedido.ReadFormAsync()).Files["arquivo"] : null;
            if (arquivo == null)
            {
                return Results.BadRequest();
            }
            var memoria = new MemoryStream();
            await arquivo.CopyToAsync(memoria);
            string id = Guid.NewGuid().ToString("N");
            servidor.arquivos[id] = (TipoConteudo(arquivo.FileName), memoria.ToArray());
            return Results.Json(new { id });
        });
        app.MapGet("/barramento/v1/arquivos/{id}", (HttpRequest pedido, string id) =>
            !servidor.Autorizado(pedido) ? Results.Unauthorized()
            : !servidor.arquivos.TryGetValue(id, out var arquivo) ? Results.NotFound()
            : Results.Json(new { url = $"{pedido.Scheme}://{pedido.Host}/arquivos/{id}?sv=2026-01-01&rsct={arquivo.Tipo}" }));
        app.MapGet("/arquivos/{id}", (string id) =>
            servidor.arquivos.TryGetValue(id, out var arquivo) ? Results.File(arquivo.Conteudo, arquivo.Tipo) : Results.NotFound());
        app.MapGet("/barramento/padrao/v1/procedimentos/match", (HttpRequest pedido, string q, string tp) =>
            servidor.Autorizado(pedido) ? Results.Json(Combinar(q ?? "", tp)) : Results.Unauthorized());
        app.MapPost("/syletro/IntegracaoSmart.svc", async (HttpRequest pedido) => servidor.ResponderSoap(await Ler(pedido)));
        app.MapGet("/recebidos", () => Results.Json(servidor.recebidos.ToArray()));
        return app;
    }

    /// <summary>
    /// A client without id, secret or subscription key gets 401; any other gets a new token.
    /// </summary>
    private IResult EmitirToken(string chave, string clientId, string clientSecret)
    {
        if (string.IsNullOrEmpty(chave) || string.IsNullOrEmpty(clientId) || string.IsNullOrEmpty(clientSecret))
        {
            return Results.Unauthorized();
        }
        string token = Guid.NewGuid().ToString("N");
        tokens[token] = true;
        return Results.Json(new { access_token = token, token_type = "Bearer" });
    }

    private bool Autorizado(HttpRequest pedido)
    {
        string cabecalho = pedido.Headers.Authorization.ToString();
        return cabecalho.StartsWith("Bearer ") && tokens.ContainsKey(cabecalho.Substring(7));
    }

    private IResult Guardar(string destino, string assunto, string conteudo)
    {
        string idRastreio = Guid.NewGuid().ToString();
        recebidos.Enqueue(new { destino, assunto, idRastreio, conteudo });
        Console.WriteLine($"[sollevio] {destino} {assunto}: {conteudo}");
        return Results.Json(new { idRastreio });
    }

    /// <summary>
    /// Keeps the SOAP operation's body and answers with its empty response element.
    /// </summary>
    private IResult ResponderSoap(string envelope)
    {
        XNamespace soap = "http://schemas.xmlsoap.org/soap/envelope/";
        XElement operacao = XDocument.Parse(envelope).Root.Element(soap + "Body").Elements().First();
        Guardar("syletro", operacao.Name.LocalName, operacao.ToString(SaveOptions.DisableFormatting));
        var resposta = new XElement(soap + "Envelope", new XElement(soap + "Body",
            new XElement(operacao.Name.Namespace + (operacao.Name.LocalName + "Response"))));
        return Results.Content(resposta.ToString(SaveOptions.DisableFormatting), "text/xml; charset=utf-8");
    }

    /// <summary>
    /// Standard-table entries of the type asked for, scored by the share of the query's words
    /// found in their name.
    /// </summary>
    private static IEnumerable<object> Combinar(string q, string tp)
    {
        string[] palavras = q.ToUpperInvariant().Split(' ', StringSplitOptions.RemoveEmptyEntries);
        string caminho = Path.Combine(AppContext.BaseDirectory, "tabela-padrao.json");
        return JsonDocument.Parse(File.ReadAllText(caminho)).RootElement.EnumerateArray()
            .Where(e => string.IsNullOrEmpty(tp) || e.GetProperty("tipo").GetString() == tp.ToLowerInvariant())
            .Select(e => (Id: e.GetProperty("id").GetString(), Nome: e.GetProperty("nome").GetString()))
            .Select(e => (e.Id, e.Nome, Nota: palavras.Length == 0 ? 0 : palavras.Count(p => e.Nome.Contains(p)) * 100.0 / palavras.Length))
            .Where(e => e.Nota > 0).OrderByDescending(e => e.Nota)
            .Select(e => new { id = e.Id, nome = e.Nome, matchPercentage = e.Nota, score = e.Nota / 100 });
    }

    private static string TipoConteudo(string nome)
    {
        string extensao = Path.GetExtension(nome).TrimStart('.').ToLowerInvariant();
        return extensao == "pdf" ? "application/pdf" : "image/" + (extensao == "jpg" ? "jpeg" : extensao);
    }

    private static async Task<string> Ler(HttpRequest pedido)
    {
        using var leitor = new StreamReader(pedido.Body);
        return await leitor.ReadToEndAsync();
    }
}
