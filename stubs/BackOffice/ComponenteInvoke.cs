// Stand-in for the clinic back office: the PowerBuilder COM component
// "smart11.ucom_invoke_function" is a whole host program that is not rebuilt here. This class
// carries its ProgId and the members MwComPlus calls (Add, invoke, Get), answers each user
// object's method from backoffice.xml beside the assembly ("{pasta}" in an output stands for
// that folder), and prints every call with its inputs.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Xml.Linq;

[ProgId("smart11.ucom_invoke_function")]
public class ComponenteInvoke
{
    private static readonly string pasta = Path.GetDirectoryName(typeof(ComponenteInvoke).Assembly.Location);
    private static readonly XElement dados = XElement.Load(Path.Combine(pasta, "backoffice.xml"));

    private readonly Dictionary<string, string> entradas = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
    private readonly Dictionary<string, string> saidas = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);

    public void Add(string chave, object valor)
    {
        entradas[chave] = Convert.ToString(valor, System.Globalization.CultureInfo.InvariantCulture) ?? "";
    }

    /// <summary>
    /// Takes the first answer of the method whose "se" conditions (Chave=valor;...) all hold for
    /// the inputs; a method not in the file answers with an error.
    /// </summary>
    public void invoke(string userObject, string library)
    {
        string metodo = entradas.TryGetValue("metodo", out string m) ? m : "";
        Console.WriteLine("[back office] " + userObject + "." + metodo + "("
            + string.Join(", ", entradas.Where(e => e.Key != "metodo").Select(e => e.Key + "=" + e.Value)) + ")");
        XElement resposta = dados.Elements("objeto").Where(o => (string)o.Attribute("nome") == userObject)
            .Elements("metodo").Where(e => (string)e.Attribute("nome") == metodo)
            .Elements("resposta").FirstOrDefault(Atende);
        saidas.Clear();
        if (resposta == null)
        {
            saidas["erro"] = "Método " + metodo + " não disponível em " + userObject + ".";
            saidas["codErro"] = "METINV";
            return;
        }
        foreach (XElement saida in resposta.Elements("saida"))
        {
            saidas[(string)saida.Attribute("nome")] = saida.Value.Trim().Replace("{pasta}", pasta);
        }
    }

    public object Get(string chave)
    {
        return saidas.TryGetValue(chave, out string valor) ? valor : "";
    }

    private bool Atende(XElement resposta)
    {
        string se = (string)resposta.Attribute("se") ?? "";
        return se.Split(';', StringSplitOptions.RemoveEmptyEntries).All(c =>
        {
            string[] partes = c.Split('=', 2);
            return entradas.TryGetValue(partes[0], out string valor) && valor == partes[1];
        });
    }
}

/// <summary>
/// Lets DOTNET_STARTUP_HOOKS load this assembly into a program, so MwComPlus finds the class.
/// </summary>
internal class StartupHook
{
    public static void Initialize()
    {
    }
}
