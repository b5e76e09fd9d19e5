/*
 * Turns the XML rows of a backend procedure into UnidadeModel objects, each with a nested
 * EnderecoModel. The filter overload adds three parameters to the inherited _interop object and
 * invokes the procedure. It then turns a non-empty "erro" output into SmartExcecao and parses the
 * "xml" output. The two-string overload makes no backend call.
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
    /// Lists care units through the "zentaria_ws_agendamento" backend.
    /// </summary>
    public class UnidadeServico : BaseServico, IUnidadeServico
    {
        public UnidadeServico(IHttpContextAccessor httpContextAccessor) : base(httpContextAccessor, "zentaria_ws_agendamento")
        { }

        /// <summary>
        /// Always returns a new empty list; neither argument is read.
        /// </summary>
        public List<UnidadeModel> obter(string convenioId, string planoId)
        {
            return new List<UnidadeModel>();
        }
        public List<UnidadeModel> obter(UnidadeFiltro filtro)
        {
            string xml = string.Empty;
            var xmlDoc = new XmlDocument();
            var response = new List<UnidadeModel>();

            // The keys convenio, plano and procedimento must match the inputs of
            // GetUnidadesByConvenioPlanoProcedimento.
            _interop.Add("convenio", filtro.ConvenioId);
            _interop.Add("plano", filtro.PlanoId);
            _interop.Add("procedimento", filtro.ProcedimentoId);

            _interop.InvokePB("GetUnidadesByConvenioPlanoProcedimento");

            //lança exceção caso exista um erro de negócio
            var erro = _interop.Get("erro");
            // A business error stops the call here, with codErro as the exception code, before any
            // XML is read.
            if (!string.IsNullOrEmpty(erro))
            {
                throw new SmartExcecao(_interop.Get("codErro"), erro);
            }

            xml = _interop.Get("xml");

            // A blank output gives an empty list; malformed XML makes LoadXml throw XmlException.
            if (!string.IsNullOrWhiteSpace(xml))
            {
                //carrega a string xml em um objeto XmlDocument
                xmlDoc.LoadXml(xml);

                //adiciona os nós em uma lista
                var unidades = xmlDoc.SelectNodes("d_api_agd_unidades/d_api_agd_unidades_row");
                if (unidades != null)
                {
                    foreach (XmlNode node in unidades)
                    {
                        XmlNode id = node.SelectSingleNode("str_str_cod");
                        XmlNode descricao = node.SelectSingleNode("str_str_nome");
                        XmlNode endereco = node.SelectSingleNode("emp_end");
                        XmlNode telefone = node.SelectSingleNode("emp_fone");
                        XmlNode uf = node.SelectSingleNode("emp_emp_ufe_sigla");
                        XmlNode complemento = node.SelectSingleNode("emp_emp_comp");
                        XmlNode cidade = node.SelectSingleNode("cde_cde_nome");
                        XmlNode cep = node.SelectSingleNode("emp_emp_cep");
                        XmlNode logradouro = node.SelectSingleNode("cep_tit_nome_tipo");
                        XmlNode numero = node.SelectSingleNode("emp_emp_end_num");

                        // Bairro is always "" because no row element feeds it. Every other field
                        // is "" when its element is absent, e.g. a row without emp_emp_cep gets
                        // Cep "". Nome takes the emp_end text, while Logradouro takes
                        // cep_tit_nome_tipo.
                        var umaUnidadeEndereco = new EnderecoModel
                        {
                            Bairro = "",
                            Cep = cep != null ? cep.InnerText : "",
                            Cidade = cidade != null ? cidade.InnerText : "",
                            Complemento = complemento != null ? complemento.InnerText : "",
                            Logradouro = logradouro != null ? logradouro.InnerText : "",
                            Nome = endereco != null ? endereco.InnerText : "",
                            Numero = numero != null ? numero.InnerText : "",
                            Telefone = telefone != null ? telefone.InnerText : "",
                            UF = uf != null ? uf.InnerText : ""
                        };

                        // UnidadeId and UnidadeDescricao come from str_str_cod and str_str_nome,
                        // and units are added in row order.
                        response.Add(new UnidadeModel
                        {
                            UnidadeId = id != null ? id.InnerText : "",
                            UnidadeDescricao = descricao != null ? descricao.InnerText : "",
                            Endereco = umaUnidadeEndereco
                        });
                    }
                }
            }

            return response;
        }
    }
}
