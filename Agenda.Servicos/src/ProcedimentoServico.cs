/*
 * Queries procedures through GetProcedimentosBySetorConvenioPlano and maps the XML rows to models.
 * obter and obterProcedimentos send the same five filter values to the same routine. obter keeps
 * code, name and TUSS code, while obterProcedimentos also reads result time plus height, weight,
 * age, sex and smk_ind_sus limits into nested restriction objects. obterTaxaColeta sends four
 * strings to obterTaxaColeta and turns the returned "taxaColeta" value into a TaxaColeta. Every
 * method adds its parameters to the inherited _interop before invoking and reads results from it
 * afterwards.
 */
using Comum;
using Agenda.Modelo;
using Agenda.Servicos.Interfaces;
using Microsoft.AspNetCore.Http;
using System.Collections.Generic;
using System.Xml;

namespace Agenda.Servicos
{
    public class ProcedimentoServico : BaseServico, IProcedimentoServico
    {

        public ProcedimentoServico(IHttpContextAccessor httpContextAccessor) : base(httpContextAccessor, "uof_ws_procedimento")
        {
        }

        /// <summary>
        /// Validation runs before anything is added, so if validar throws, no parameter from this
        /// call has reached _interop.
        /// </summary>
        public List<ProcedimentoModel> obter(ProcedimentoFiltro filtro)
        {
            filtro.validar();

            string xml = string.Empty;
            XmlDocument xmlDocument = new XmlDocument();
            List<ProcedimentoModel> lista = new List<ProcedimentoModel>();

            _interop.Add("convenio", filtro.ConvenioId);
            _interop.Add("plano", filtro.PlanoId);
            // Only the type is upper-cased, so "exame" is sent as "EXAME", and a null
            // TipoProcedimento throws here; the other filter values go through unchanged.
            _interop.Add("tipo", filtro.TipoProcedimento.ToUpper());
            _interop.Add("nome", filtro.NomeProcedimento);
            _interop.Add("especialidade", filtro.EspecialidadeId);

            _interop.InvokePB("GetProcedimentosBySetorConvenioPlano");

            string erro = _interop.Get("erro");

            if (!string.IsNullOrEmpty(erro))
            {
                throw new SmartExcecao(_interop.Get("codErro"), erro);
            }

            xml = _interop.Get("xml");

            // A blank reply returns the empty list; malformed XML makes LoadXml throw, and that
            // exception propagates to the caller.
            if (!string.IsNullOrWhiteSpace(xml))
            {
                xmlDocument.LoadXml(xml);

                // Rows map one to one, in reply order and without de-duplication; missing elements
                // become empty strings.
                foreach (XmlNode node in xmlDocument.SelectNodes("d_api_agd_procedimentos/d_api_agd_procedimentos_row"))
                {
                    XmlNode procedimentoId = node.SelectSingleNode("smk_smk_cod");
                    XmlNode procedimentoDescricao = node.SelectSingleNode("smk_smk_nome");
                    XmlNode codigoTuss = node.SelectSingleNode("smk_cod_tuss");

                    lista.Add(new ProcedimentoModel
                    {
                        ProcedimentoId = procedimentoId != null ? procedimentoId.InnerText : "",
                        ProcedimentoDescricao = procedimentoDescricao != null ? procedimentoDescricao.InnerText : "",
                        CodigoTuss = codigoTuss != null ? codigoTuss.InnerText : ""
                    });
                }
            }

            return lista;
        }

        /// <summary>
        /// Sends exactly the same request as obter and differs only in the parsing below, so any
        /// change to the parameters has to be made in both methods.
        /// </summary>
        public List<ProcedimentoComplementoModel> obterProcedimentos(ProcedimentoFiltro filtro)
        {
            filtro.validar();

            string xml = string.Empty;
            XmlDocument xmlDocument = new XmlDocument();
            List<ProcedimentoComplementoModel> lista = new List<ProcedimentoComplementoModel>();

            _interop.Add("convenio", filtro.ConvenioId);
            _interop.Add("plano", filtro.PlanoId);
            _interop.Add("tipo", filtro.TipoProcedimento.ToUpper());
            _interop.Add("nome", filtro.NomeProcedimento);
            _interop.Add("especialidade", filtro.EspecialidadeId);

            _interop.InvokePB("GetProcedimentosBySetorConvenioPlano");

            string erro = _interop.Get("erro");

            if (!string.IsNullOrEmpty(erro))
            {
                throw new SmartExcecao(_interop.Get("codErro"), erro);
            }

            xml = _interop.Get("xml");

            if (!string.IsNullOrWhiteSpace(xml))
            {
                xmlDocument.LoadXml(xml);

                foreach (XmlNode node in xmlDocument.SelectNodes("d_api_agd_procedimentos/d_api_agd_procedimentos_row"))
                {
                    XmlNode procedimentoId = node.SelectSingleNode("smk_smk_cod");
                    XmlNode procedimentoDescricao = node.SelectSingleNode("smk_smk_nome");
                    XmlNode codigoTuss = node.SelectSingleNode("smk_cod_tuss");
                    // Result time, heights and weights stay raw text; no number is parsed or
                    // range-checked.
                    XmlNode prazoResultado = node.SelectSingleNode("smk_eld");
                    XmlNode altura_minima = node.SelectSingleNode("smk_bcs_altura_min");
                    XmlNode altura_maxima = node.SelectSingleNode("smk_bcs_altura_max");
                    XmlNode peso_minimo = node.SelectSingleNode("smk_bcs_peso_min");
                    XmlNode peso_maximo = node.SelectSingleNode("smk_bcs_peso_max");
                    // smk_ind_sus ends up in Restricoes.Convenio, with its text unchanged.
                    XmlNode convenio = node.SelectSingleNode("smk_ind_sus");
                    XmlNode sexo = node.SelectSingleNode("smk_sexo");
                    XmlNode idade_minimo = node.SelectSingleNode("smk_idade_min");
                    XmlNode idade_minimo_dias = node.SelectSingleNode("smk_idade_min_dias");
                    XmlNode idade_maximo = node.SelectSingleNode("smk_idade_max");
                    XmlNode idade_maximo_dias = node.SelectSingleNode("smk_idade_max_dias");

                    // Age limits switch unit on zero. When smk_idade_min is "0", the minimum is
                    // taken from smk_idade_min_dias with TipoMinimo "D"; otherwise it comes from
                    // smk_idade_min with "A". Example: min "0" and min_dias "30" give Minimo "30",
                    // "D"; min "18" gives "18", "A"; a missing smk_idade_min gives "", "A". The
                    // maximum follows the same rule.
                    lista.Add(new ProcedimentoComplementoModel
                    {
                        ProcedimentoId = procedimentoId != null ? procedimentoId.InnerText : "",
                        ProcedimentoDescricao = procedimentoDescricao != null ? procedimentoDescricao.InnerText : "",
                        CodigoTuss = codigoTuss != null ? codigoTuss.InnerText : "",
                        PrazoResultado = prazoResultado != null ? prazoResultado.InnerText : "",
                        Restricoes = new ProcedimentoComplementoLimites
                        {
                            Altura = new ProcedimentoComplementoAltura
                            {
                                Minimo = altura_minima != null ? altura_minima.InnerText : "",
                                Maximo = altura_maxima != null ? altura_maxima.InnerText : "",
                            },
                            Peso = new ProcedimentoComplementoPeso
                            {
                                Minimo = peso_minimo != null ? peso_minimo.InnerText : "",
                                Maximo = peso_maximo != null ? peso_maximo.InnerText : "",
                            },
                            Idade = new ProcedimentoComplementoIdade
                            {
                                Minimo = idade_minimo != null && idade_minimo.InnerText == "0" ? idade_minimo_dias?.InnerText ?? "" : idade_minimo?.InnerText ?? "",
                                TipoMinimo = idade_minimo != null && idade_minimo.InnerText == "0" ? "D" : "A",
                                Maximo = idade_maximo != null && idade_maximo.InnerText == "0" ? idade_maximo_dias?.InnerText ?? "" : idade_maximo?.InnerText ?? "",
                                TipoMaximo = idade_maximo != null && idade_maximo.InnerText == "0" ? "D" : "A"
                            },
                            Convenio = convenio != null ? convenio.InnerText : "",
                            Sexo = sexo != null ? sexo.InnerText : "",
                        }
                    });
                }
            }

            return lista;
        }

        /// <returns>TaxaColeta</returns>
        public TaxaColeta obterTaxaColeta(string exame, string cep, string dataHora, string codigoANS)
        {
            
            // No filter object or validation is involved; the four strings go to the routine
            // exactly as received.
            _interop.Add("Exame", exame);
            _interop.Add("CEP", cep);
            _interop.Add("dataHora", dataHora);
            _interop.Add("codigoANS", codigoANS);         

            _interop.InvokePB("obterTaxaColeta");

            // A comma or a point may separate the decimals; double.Parse throws if "taxaColeta" is
            // empty or not numeric. A non-empty "erro" has already raised SmartExcecao in InvokePB.
            return  new TaxaColeta(double.Parse(_interop.Get("taxaColeta").Replace(',', '.'), System.Globalization.CultureInfo.InvariantCulture));
        }
    }
}
