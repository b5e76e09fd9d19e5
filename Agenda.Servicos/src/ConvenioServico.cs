/*
 * Turns the flat XML rows of two remote routines into nested lists: obter folds rows sharing
 * cnv_cnv_cod into one ConvenioModel holding its plans, and obterAgrupado adds an outer level of
 * GrupoConveniosModel entries keyed by cva_id. Both methods add their parameter to the inherited
 * _interop, invoke the routine, and throw SmartExcecao with "codErro" when "erro" is set. Only
 * then do they parse "xml", and a blank xml gives an empty list.
 */
using Comum;
using Agenda.Modelo;
using Agenda.Servicos.Interfaces;
using Microsoft.AspNetCore.Http;
using System.Collections.Generic;
using System.Xml;
using System.Linq;

namespace Agenda.Servicos
{
    public class ConvenioServico : BaseServico, IConvenioServico
    {

        public ConvenioServico(IHttpContextAccessor httpContextAccessor) : base(httpContextAccessor, "uof_ws_agendamento")
        {
        }

        /// <summary>
        /// Forwards an empty string as particular, so both overloads share one path.
        /// </summary>
        public List<ConvenioModel> obter() => obter("");
        
        public List<ConvenioModel> obter(string particular)
        {
            string xml = string.Empty;
            XmlDocument xmlDocument = new XmlDocument();
            List<ConvenioModel> lista = new List<ConvenioModel>();

            _interop.Add("particular", particular);
            _interop.InvokePB("GetConveniosByParticular");

            string erro = _interop.Get("erro");

            if (!string.IsNullOrEmpty(erro))
            {
                throw new SmartExcecao(_interop.Get("codErro"), erro);
            }

            xml = _interop.Get("xml");

            // LoadXml would throw on blank text, so a missing or whitespace reply yields the empty
            // list.
            if (!string.IsNullOrWhiteSpace(xml))
            {
                xmlDocument.LoadXml(xml);

                foreach (XmlNode node in xmlDocument.SelectNodes("d_api_agd_convenios/d_api_agd_convenios_row"))
                {
                    XmlNode cnvCodXml = node.SelectSingleNode("cnv_cnv_cod");
                    XmlNode cnvNomeXml = node.SelectSingleNode("cnv_cnv_nome");
                    XmlNode isParticularXml = node.SelectSingleNode("isparticular");   
                    // A missing code becomes "", so all rows without cnv_cnv_cod merge into one
                    // entry.
                    string cnvCod = cnvCodXml != null ? cnvCodXml.InnerText : "";

                    // A linear search keeps first-seen order: rows A1, B1, A2 (convenio letter,
                    // plan digit) give [A with plans 1 and 2, B with plan 1].
                    int cnvIndex = lista.FindIndex(p => p.ConvenioId == cnvCod);

                    if (cnvIndex < 0)
                    {
                        // Name and particular flag come from the first row of each convenio; later
                        // rows with the same code only add plans.
                        lista.Add(new ConvenioModel
                        {
                            ConvenioId = cnvCodXml != null ? cnvCodXml.InnerText : "",
                            ConvenioDescricao = cnvNomeXml != null ? cnvNomeXml.InnerText : "",
                            Particular = isParticularXml != null ? isParticularXml.InnerText : ""
                        });

                        cnvIndex = lista.FindIndex(p => p.ConvenioId == cnvCod);
                    }

                    XmlNode plnCodXml = node.SelectSingleNode("pln_pln_cod");
                    XmlNode plnNomeXml = node.SelectSingleNode("pln_pln_nome");

                    // Every row adds one plan, even without pln_pln_cod, in which case Id and Nome
                    // are empty; plans are neither de-duplicated nor sorted.
                    lista[cnvIndex].Planos.Add(new PlanoModel
                    {
                        Id = plnCodXml != null ? plnCodXml.InnerText : "",
                        Nome = plnNomeXml != null ? plnNomeXml.InnerText : ""
                    });
                }
            }

            return lista;
        }

        /// <summary>
        /// Builds group, convenio and plan levels from GetConveniosByGrupo. Groups, convenios and
        /// plans are re-sorted by name after every merge, so each index is looked up again after
        /// its list is sorted.
        /// </summary>
        public List<GrupoConveniosModel> obterAgrupado(string particular)
        {
            string xml = string.Empty;
            XmlDocument xmlDocument = new XmlDocument();
            List<GrupoConveniosModel> gruposConvenio = new List<GrupoConveniosModel>();

            _interop.Add("particular", particular);
            _interop.InvokePB("GetConveniosByGrupo");

            string erro = _interop.Get("erro");

            if (!string.IsNullOrEmpty(erro))
            {
                throw new SmartExcecao(_interop.Get("codErro"), erro);
            }

            xml = _interop.Get("xml");

            if (!string.IsNullOrWhiteSpace(xml))
            {
                xmlDocument.LoadXml(xml);

                foreach (XmlNode node in xmlDocument.SelectNodes("d_api_agd_grupo_convenios/d_api_agd_grupo_convenios_row"))
                {
                    XmlNode cvaNome = node.SelectSingleNode("cva_nome");
                    XmlNode cvaIdXml = node.SelectSingleNode("cva_id");
                    XmlNode cvaDescricao = node.SelectSingleNode("cva_descricao");

                    // cva_id has no null check, so every row must carry it; cva_nome and
                    // cva_descricao must also exist on any row that opens a new group.
                    int cvaIndex = gruposConvenio.FindIndex(p => p.GrupoId == cvaIdXml.InnerText);

                    if (cvaIndex < 0)
                    {
                        gruposConvenio.Add(new GrupoConveniosModel
                        {
                            GrupoId = cvaIdXml.InnerText,
                            GrupoNome = cvaNome.InnerText,
                            GrupoDescricao = cvaDescricao.InnerText
                        });
                    }

                    gruposConvenio = gruposConvenio.OrderBy(p => p.GrupoNome).ToList();

                    cvaIndex = gruposConvenio.FindIndex(p => p.GrupoId == cvaIdXml.InnerText);

                    XmlNode cnvCodXml = node.SelectSingleNode("cnv_cnv_cod");
                    XmlNode cnvNomeXml = node.SelectSingleNode("cnv_nome");
                    XmlNode isParticularXml = node.SelectSingleNode("isparticular");
                    XmlNode isParticularPrincipalXml = node.SelectSingleNode("isparticularprincipal");
                    string cnvCod = cnvCodXml != null ? cnvCodXml.InnerText : "";

                    int cgvIndex = gruposConvenio[cvaIndex].Convenios.FindIndex(p => p.ConvenioId == cnvCod);

                    // Rows with an empty or missing cnv_cnv_cod add no convenio and, since
                    // cgvIndex then stays -1, no plan either; such a row can leave a group with no
                    // convenios.
                    if (cgvIndex < 0 && !cnvCod.Equals(""))
                    {
                        // With isparticular exactly "1", ParticularPrincipal copies
                        // isparticularprincipal; with any other value or none it is "" even when
                        // isparticularprincipal is present.
                        gruposConvenio[cvaIndex].Convenios.Add(new GrupoConvenioModel
                        {
                            ConvenioId = cnvCodXml != null ? cnvCodXml.InnerText : "",
                            ConvenioDescricao = cnvNomeXml != null ? cnvNomeXml.InnerText : "",
                            Particular = isParticularXml != null ? isParticularXml.InnerText : "",
                            ParticularPrincipal = (isParticularPrincipalXml != null && "1".Equals(isParticularXml?.InnerText) ? isParticularPrincipalXml.InnerText : "")
                        });

                        gruposConvenio[cvaIndex].Convenios = gruposConvenio[cvaIndex].Convenios.OrderBy(p => p.ConvenioDescricao).ToList();

                        // cnvCod is non-empty here, so cnvCodXml cannot be null.
                        cgvIndex = gruposConvenio[cvaIndex].Convenios.FindIndex(p => p.ConvenioId == cnvCodXml.InnerText);
                    }

                    XmlNode plnCodXml = node.SelectSingleNode("pln_pln_cod");
                    XmlNode plnNomeXml = node.SelectSingleNode("pln_pln_nome");

                    // Unlike obter, a plan needs a non-empty code and a known convenio; a repeated
                    // plan code is still appended again.
                    if (plnCodXml != null && !plnCodXml.InnerText.Equals("") && cgvIndex >= 0)
                    {
                        gruposConvenio[cvaIndex].Convenios[cgvIndex].Planos.Add(new PlanoModel
                        {
                            Id = plnCodXml != null ? plnCodXml.InnerText : "",
                            Nome = plnNomeXml != null ? plnNomeXml.InnerText : ""
                        });

                        gruposConvenio[cvaIndex].Convenios[cgvIndex].Planos = gruposConvenio[cvaIndex].Convenios[cgvIndex].Planos.OrderBy(p => p.Nome).ToList();
                    }
                }
            }

            return gruposConvenio;
        }
    }
}
