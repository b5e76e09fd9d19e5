/*
 * Fetches the specialty list with GetEspecialidade, which receives no parameters, and maps each
 * returned row to an EspecialidadeModel. It throws SmartExcecao when "erro" is set, parses "xml"
 * otherwise, and returns an empty list when xml is blank.
 */
using Agenda.Modelo;
using Agenda.Servicos.Interfaces;
using Microsoft.AspNetCore.Http;
using System.Collections.Generic;
using System.Xml;

namespace Agenda.Servicos
{
    public class EspecialidadeServico : Comum.BaseServico, IEspecialidadeServico
    {

        public EspecialidadeServico(IHttpContextAccessor httpContextAccessor) : base(httpContextAccessor, "uof_ws_agendamento")
        {
        }

        public List<EspecialidadeModel> Obter()
        {
            string xml = string.Empty;
            XmlDocument xmlDocument = new XmlDocument();
            List<EspecialidadeModel> lista = new List<EspecialidadeModel>();

            _interop.InvokePB("GetEspecialidade");

            string erro = _interop.Get("erro");

            if (!string.IsNullOrEmpty(erro))
            {
                throw new Comum.SmartExcecao(_interop.Get("codErro"), erro);
            }

            xml = _interop.Get("xml");

            if (!string.IsNullOrWhiteSpace(xml))
            {
                xmlDocument.LoadXml(xml);

                // GetElementsByTagName matches rows at any depth, not only under a fixed root path
                // as SelectNodes does in the other services here.
                foreach (XmlNode node in xmlDocument.GetElementsByTagName("d_torteto_especialidade_row"))
                {
                    if (node.ChildNodes != null && node.ChildNodes.Count > 0)
                    {
                        XmlNode codigo = node.SelectSingleNode("esp_cod");
                        XmlNode nome = node.SelectSingleNode("esp_nome");

                        // Rows missing either esp_cod or esp_nome are skipped rather than filled
                        // with empty strings.
                        if (codigo != null && nome != null)
                        {
                            lista.Add(new EspecialidadeModel
                            {
                                EspecialidadeId = codigo.InnerText,
                                EspecialidadeDescricao = nome.InnerText
                            });
                        }
                    }
                }
            }

            return lista;
        }
    }
}
