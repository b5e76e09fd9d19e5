/*
 * Finds health professionals by calling backend procedures and turning the XML they return into
 * ProfissionalModel lists. Every query uses the inherited _interop object in one fixed order. It
 * adds the input parameters, invokes a named procedure, checks the "erro" output, then reads the
 * "xml" output. Reading outputs before the invoke, or skipping the error check, would lose the
 * backend's business error. The four queries differ only in their inputs, the procedure name and
 * the row path they select; each row maps to the same five fields.
 */
using Agenda.Modelo;
using Agenda.Servicos.Interfaces;
using Comum;
using Microsoft.AspNetCore.Http;
using System.Collections.Generic;
using System.Xml;

namespace Agenda.Servicos
{
    /// <summary>
    /// Looks up professionals through the backend procedures of the "zentaria_ws_agendamento"
    /// service; every query method parses rows from an XML string returned by the backend.
    /// </summary>
    public class ProfissionalServico : BaseServico, IProfissionalServico
    {
        /// <summary>
        /// The base class receives the backend service name, and all four queries go to that same
        /// service.
        /// </summary>
        public ProfissionalServico(IHttpContextAccessor httpContextAccessor) : base(httpContextAccessor, "zentaria_ws_agendamento")
        { }

        public List<ProfissionalModel> obter(ProfissionalFiltro filtro)
        {
            // Runs before any parameter is added, so if it throws, nothing is sent to the backend.
            filtro.validar();

            // xml starts empty and is overwritten by the backend output; the XmlDocument is loaded
            // only when that output has text.
            string xml = string.Empty;
            var xmlDoc = new XmlDocument();
            var response = new List<ProfissionalModel>();

            // These keys must match the procedure's inputs; renaming one changes what the backend
            // receives.
            _interop.Add("conselho", filtro.Conselho);
            _interop.Add("estado", filtro.ConselhoUF);
            _interop.Add("nome", filtro.NomeProfissional);
            _interop.Add("crm", filtro.ConselhoNumero);

            // The outputs read below come from this call.
            _interop.InvokePB("GetMedicosRequisitantesNome");

            //lança exceção caso exista um erro de negócio
            var erro = _interop.Get("erro");
            // A non-empty "erro" output is a business error. It becomes a SmartExcecao that
            // carries "codErro" as its code, and no rows are parsed.
            if (!string.IsNullOrEmpty(erro))
            {
                throw new SmartExcecao(_interop.Get("codErro"), erro);
            }

            xml = _interop.Get("xml");

            // An empty or whitespace-only reply gives an empty list rather than a parse error.
            // Text that is not well-formed XML makes LoadXml throw XmlException.
            if (!string.IsNullOrWhiteSpace(xml))
            {
                //carrega a string xml em um objeto XmlDocument
                xmlDoc.LoadXml(xml);

                //adiciona os nós em uma lista
                foreach (XmlNode node in xmlDoc.SelectNodes("d_torteto_medicos_req/d_torteto_medicos_req_row"))
                {
                    // Rows are matched only under the root d_torteto_medicos_req; a reply with
                    // another root yields an empty list, not an error.
                    XmlNode psv_cod = node.SelectSingleNode("psv_cod");
                    XmlNode psv_crm = node.SelectSingleNode("psv_crm");
                    XmlNode psv_nome = node.SelectSingleNode("psv_nome");
                    XmlNode psv_uf = node.SelectSingleNode("psv_uf");
                    XmlNode psv_conselho = node.SelectSingleNode("psv_conselho");

                    // Each absent child becomes "", e.g. a row holding only psv_nome gives a model
                    // whose other four fields are empty.
                    response.Add(new ProfissionalModel
                    {
                        ProfissionalId = psv_cod != null ? psv_cod.InnerText : "",
                        ConselhoNumero = psv_crm != null ? psv_crm.InnerText : "",
                        ProfissionalDescricao = psv_nome != null ? psv_nome.InnerText : "",
                        ConselhoUF = psv_uf != null ? psv_uf.InnerText : "",
                        ConselhoTipo = psv_conselho != null ? psv_conselho.InnerText : ""
                    });
                }
            }

            // Models keep the order in which their rows appear in the XML.
            return response;
        }

        /// <summary>
        /// Follows the same flow as obter, but also sends the procedure id and calls
        /// GetMedicosByProcedimento.
        /// </summary>
        public List<ProfissionalModel> obterExecutante(ProfissionalExecutanteFiltro filtro)
        {
            filtro.validar();

            string xml = string.Empty;
            var xmlDoc = new XmlDocument();
            var response = new List<ProfissionalModel>();

            _interop.Add("conselho", filtro.Conselho);
            _interop.Add("estado", filtro.ConselhoUF);
            _interop.Add("nome", filtro.NomeProfissional);
            _interop.Add("crm", filtro.ConselhoNumero);
            // This is the only input beyond the four that obter sends.
            _interop.Add("procedimentoId", filtro.ProcedimentoId);

            _interop.InvokePB("GetMedicosByProcedimento");

            //lança exceção caso exista um erro de negócio
            var erro = _interop.Get("erro");
            if (!string.IsNullOrEmpty(erro))
            {
                throw new SmartExcecao(_interop.Get("codErro"), erro);
            }

            xml = _interop.Get("xml");

            if (!string.IsNullOrWhiteSpace(xml))
            {
                //carrega a string xml em um objeto XmlDocument
                xmlDoc.LoadXml(xml);

                //adiciona os nós em uma lista
                foreach (XmlNode node in xmlDoc.SelectNodes("d_torteto_medicos/d_torteto_medicos_row"))
                {
                    // Reads rows under d_torteto_medicos, the same path obterExecutanteConvenio
                    // uses, and maps them exactly as obter does.
                    XmlNode psv_cod = node.SelectSingleNode("psv_cod");
                    XmlNode psv_crm = node.SelectSingleNode("psv_crm");
                    XmlNode psv_nome = node.SelectSingleNode("psv_nome");
                    XmlNode psv_uf = node.SelectSingleNode("psv_uf");
                    XmlNode psv_conselho = node.SelectSingleNode("psv_conselho");

                    response.Add(new ProfissionalModel
                    {
                        ProfissionalId = psv_cod != null ? psv_cod.InnerText : "",
                        ConselhoNumero = psv_crm != null ? psv_crm.InnerText : "",
                        ProfissionalDescricao = psv_nome != null ? psv_nome.InnerText : "",
                        ConselhoUF = psv_uf != null ? psv_uf.InnerText : "",
                        ConselhoTipo = psv_conselho != null ? psv_conselho.InnerText : ""
                    });
                }
            }

            return response;
        }

        // List com base no Classe, Especialidade e Unidade.
        List<ProfissionalModel> IProfissionalServico.obterExecutanteEspecialidade(ProfissionalExecutanteEspecialidadeFiltro filtro)
        {
            // This explicit interface implementation is reachable only through an
            // IProfissionalServico reference. It runs no filtro.validar(), so its four inputs go
            // to the backend as given.
            string xml = string.Empty;
            var xmlDoc = new XmlDocument();
            var response = new List<ProfissionalModel>();

            _interop.Add("classe", filtro.classe);
            _interop.Add("especialidade", filtro.especialidade);
            _interop.Add("unidade", filtro.unidade);
            _interop.Add("procedimentoId", filtro.ProcedimentoId);

            // The class, specialty and unit inputs are sent by no other query in this class.
            _interop.InvokePB("GetMedicosByClasseEspecialidadeUnidade");

            //lança exceção caso exista um erro de negócio
            var erro = _interop.Get("erro");
            if (!string.IsNullOrEmpty(erro))
            {
                throw new SmartExcecao(_interop.Get("codErro"), erro);
            }

            xml = _interop.Get("xml");

            if (!string.IsNullOrWhiteSpace(xml))
            {
                //carrega a string xml em um objeto XmlDocument
                xmlDoc.LoadXml(xml);

                //adiciona os nós em uma lista
                foreach (XmlNode node in xmlDoc.SelectNodes("d_torteto_medicos_esp/d_torteto_medicos_esp_row"))
                {
                    // Rows come from d_torteto_medicos_esp here, a root name that no other query
                    // in this class reads.
                    XmlNode psv_cod = node.SelectSingleNode("psv_cod");
                    XmlNode psv_crm = node.SelectSingleNode("psv_crm");
                    XmlNode psv_nome = node.SelectSingleNode("psv_nome");
                    XmlNode psv_uf = node.SelectSingleNode("psv_uf");
                    XmlNode psv_conselho = node.SelectSingleNode("psv_conselho");

                    response.Add(new ProfissionalModel
                    {
                        ProfissionalId = psv_cod != null ? psv_cod.InnerText : "",
                        ConselhoNumero = psv_crm != null ? psv_crm.InnerText : "",
                        ProfissionalDescricao = psv_nome != null ? psv_nome.InnerText : "",
                        ConselhoUF = psv_uf != null ? psv_uf.InnerText : "",
                        ConselhoTipo = psv_conselho != null ? psv_conselho.InnerText : ""
                    });
                }
            }

            return response;
        }

        // List com base no Convenio
        public List<ProfissionalModel> obterExecutanteConvenio(ProfissionalExecutanteConvenioFiltro filtro)
        {
            filtro.validar();

            string xml = string.Empty;
            var xmlDoc = new XmlDocument();
            var response = new List<ProfissionalModel>();

            // This query sends the most inputs, eight: the five of obterExecutante plus
            // convenioId, planoId and unidade.
            _interop.Add("conselho", filtro.Conselho);
            _interop.Add("estado", filtro.ConselhoUF);
            _interop.Add("nome", filtro.NomeProfissional);
            _interop.Add("crm", filtro.ConselhoNumero);
            _interop.Add("procedimentoId", filtro.ProcedimentoId);
            _interop.Add("convenioId", filtro.ConvenioId);
            _interop.Add("planoId", filtro.PlanoId);
            _interop.Add("unidade", filtro.Unidade);

            _interop.InvokePB("GetMedicosByProcedimentoConvenio");

            //lança exceção caso exista um erro de negócio
            var erro = _interop.Get("erro");
            // The error is checked before "xml" is read, so a business error is never masked by a
            // partial result.
            if (!string.IsNullOrEmpty(erro))
            {
                throw new SmartExcecao(_interop.Get("codErro"), erro);
            }

            xml = _interop.Get("xml");

            if (!string.IsNullOrWhiteSpace(xml))
            {
                //carrega a string xml em um objeto XmlDocument
                xmlDoc.LoadXml(xml);

                //adiciona os nós em uma lista
                foreach (XmlNode node in xmlDoc.SelectNodes("d_torteto_medicos/d_torteto_medicos_row"))
                {
                    // This is the same row path as obterExecutante, so both procedures must reply
                    // with a d_torteto_medicos root for any rows to be found.
                    XmlNode psv_cod = node.SelectSingleNode("psv_cod");
                    XmlNode psv_crm = node.SelectSingleNode("psv_crm");
                    XmlNode psv_nome = node.SelectSingleNode("psv_nome");
                    XmlNode psv_uf = node.SelectSingleNode("psv_uf");
                    XmlNode psv_conselho = node.SelectSingleNode("psv_conselho");

                    response.Add(new ProfissionalModel
                    {
                        ProfissionalId = psv_cod != null ? psv_cod.InnerText : "",
                        ConselhoNumero = psv_crm != null ? psv_crm.InnerText : "",
                        ProfissionalDescricao = psv_nome != null ? psv_nome.InnerText : "",
                        ConselhoUF = psv_uf != null ? psv_uf.InnerText : "",
                        ConselhoTipo = psv_conselho != null ? psv_conselho.InnerText : ""
                    });
                }
            }

            return response;
        }

    }
}
