/*
 * Fetches preparation texts for a set of procedures at one unit via
 * GetPreparoByProcedimentoIdUnidade. The filter is validated first and the ids are sent as one
 * comma-separated string. The msg/it items of the XML reply are then matched back to the requested
 * ids through their id child, giving one PreparoModel per requested id.
 */
using Agenda.Modelo;
using Agenda.Servicos.Interfaces;
using Comum;
using Microsoft.AspNetCore.Http;
using System.Collections.Generic;
using System.Xml;

namespace Agenda.Servicos
{
    public class PreparoServico : BaseServico, IPreparoServico
    {
        public PreparoServico(IHttpContextAccessor httpContextAccessor) : base(httpContextAccessor, "uof_ws_agendamento")
        {
        }

        public List<PreparoModel> obter(PreparoFiltro filtro)
        {
            filtro.validar();

            string xml = string.Empty;
            string procedimentos = string.Empty;
            XmlDocument xmlDocument = new XmlDocument();
            List<PreparoModel> lista = new List<PreparoModel>();

            // Example: ProcedimentoId ["10", "25"] is sent as "10,25".
            procedimentos = string.Join(',', filtro.ProcedimentoId);

            _interop.Add("unidadeId", filtro.UnidadeId);
            _interop.Add("procedimentoId", procedimentos);

            _interop.InvokePB("GetPreparoByProcedimentoIdUnidade");

            string erro = _interop.Get("erro");

            if (!string.IsNullOrEmpty(erro))
            {
                throw new SmartExcecao(_interop.Get("codErro"), erro);
            }

            xml = _interop.Get("xml");

            if (!string.IsNullOrWhiteSpace(xml))
            {
                xmlDocument.LoadXml(xml);

                // Output follows the request, not the reply: one entry per requested id in request
                // order, duplicates included, with an empty description when no item matches. A
                // blank xml gives an empty list instead.
                foreach (string procedimento in filtro.ProcedimentoId)
                {
                    XmlNode texto = null;

                    foreach (XmlNode item in xmlDocument.SelectNodes("msg/it"))
                    {
                        // The first item whose id matches and which has a tx child wins; later
                        // matches are ignored.
                        if (item.SelectSingleNode("id")?.InnerText == procedimento && item.SelectSingleNode("tx") != null)
                        {
                            texto = item.SelectSingleNode("tx");
                            break;
                        }
                    }

                    lista.Add(new PreparoModel
                    {
                        ProcedimentoId = procedimento,
                        PreparoDescricao = texto != null ? texto.InnerText : ""
                    });
                }
            }

            return lista;
        }
    }
}
