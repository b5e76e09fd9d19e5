/*
 * Looks up one patient through the routines behind "uof_ws_paciente" and maps the first returned
 * row onto a PacienteModel. Consultar searches by cpf, email and celular with ObterPaciente.
 * ObterByToken calls ObterDadosPacientesToken without adding parameters and maps the same fields
 * except email. Both throw SmartExcecao when "erro" is set, and otherwise return a model that is
 * never null: with no xml or no row it is a freshly constructed, unfilled PacienteModel.
 */
using Comum;
using Agenda.Modelo;
using Agenda.Servicos.Interfaces;
using Microsoft.AspNetCore.Http;
using System;
using System.Xml;

namespace Agenda.Servicos
{
    public class PacienteServico : BaseServico, IPacienteServico
    {
        public PacienteServico(IHttpContextAccessor httpContextAccessor) : base(httpContextAccessor, "uof_ws_paciente")
        {
        }

        /// <summary>
        /// All three search values are sent as given; none is checked or required here.
        /// </summary>
        public PacienteModel Consultar(string cpf, string email, string celular)
        {
            string xml = string.Empty;
            XmlDocument xmlDocument = new XmlDocument();
            PacienteModel paciente = new PacienteModel();

            _interop.Add("cpf", cpf);
            _interop.Add("email", email);
            _interop.Add("celular", celular);

            _interop.InvokePB("ObterPaciente");

            string erro = _interop.Get("erro");

            if (!string.IsNullOrEmpty(erro))
            {
                throw new SmartExcecao(_interop.Get("codErro"), erro);
            }

            xml = _interop.Get("xml");

            if (!string.IsNullOrWhiteSpace(xml))
            {
                xmlDocument.LoadXml(xml);

                // Only the first d_torteto_pacientes_row is read; any further rows in the reply
                // are ignored.
                XmlNode node = xmlDocument.SelectSingleNode("d_torteto_pacientes/d_torteto_pacientes_row");

                if (node != null)
                {
                    XmlNode idPaciente = node.SelectSingleNode("pac_pac_reg");
                    XmlNode nome = node.SelectSingleNode("pac_pac_nome");
                    XmlNode email_ = node.SelectSingleNode("pac_pac_email");
                    XmlNode sexo = node.SelectSingleNode("pac_pac_sexo");
                    XmlNode dataNasc = node.SelectSingleNode("pac_pac_nasc");
                    XmlNode idConvenio = node.SelectSingleNode("pac_pac_cnv");
                    XmlNode nomeConvenio = node.SelectSingleNode("cnv_cnv_nome");
                    XmlNode isParticular = node.SelectSingleNode("cnv_cnv_caixa_fatura");
                    XmlNode idPlano = node.SelectSingleNode("pac_pac_pln_cod");
                    XmlNode nomePlano = node.SelectSingleNode("pln_pln_nome");

                    // Each absent element becomes an empty string, so a missing field cannot be
                    // told apart from an empty one.
                    paciente.PacId = idPaciente != null ? idPaciente.InnerText : "";
                    paciente.PacNome = nome != null ? nome.InnerText : "";
                    paciente.PacEmail = email_ != null ? email_.InnerText : "";
                    paciente.PacSexo = sexo != null ? sexo.InnerText : "";
                    // Convert.ToDateTime parses with the current culture. An element that is
                    // present but empty or not a date throws FormatException, while a missing
                    // element leaves PacNasc at the model's initial value.
                    paciente.PacNasc = dataNasc != null ? (DateTime?)Convert.ToDateTime(dataNasc.InnerText) : paciente.PacNasc;
                    paciente.ConvenioId = idConvenio != null ? idConvenio.InnerText : "";
                    paciente.ConvenioDescricao = nomeConvenio != null ? nomeConvenio.InnerText : "";
                    // Particular is read from cnv_cnv_caixa_fatura and falls back to "N" when that
                    // element is absent, unlike the other fields, which fall back to an empty
                    // string.
                    paciente.Particular = isParticular != null ? isParticular.InnerText : "N";
                    paciente.PlanoId = idPlano != null ? idPlano.InnerText : "";
                    paciente.PlanoDescricao = nomePlano != null ? nomePlano.InnerText : "";
                }
            }

            // Returned even when nothing was found, so callers must inspect fields such as PacId
            // to tell whether a patient came back.
            return paciente;
        }

        /// <summary>
        /// Same flow and mapping as Consultar, but no search values are added and pac_pac_email is
        /// not read, so PacEmail keeps its initial value.
        /// </summary>
        public PacienteModel ObterByToken()
        {
            string xml = string.Empty;
            XmlDocument xmlDocument = new XmlDocument();
            PacienteModel paciente = new PacienteModel();

            _interop.InvokePB("ObterDadosPacientesToken");

            string erro = _interop.Get("erro");

            if (!string.IsNullOrEmpty(erro))
            {
                throw new SmartExcecao(_interop.Get("codErro"), erro);
            }

            xml = _interop.Get("xml");

            if (!string.IsNullOrWhiteSpace(xml))
            {
                xmlDocument.LoadXml(xml);

                XmlNode node = xmlDocument.SelectSingleNode("d_torteto_pacientes/d_torteto_pacientes_row");

                if (node != null)
                {
                    XmlNode idPaciente = node.SelectSingleNode("pac_pac_reg");
                    XmlNode nome = node.SelectSingleNode("pac_pac_nome");
                    XmlNode sexo = node.SelectSingleNode("pac_pac_sexo");
                    XmlNode dataNasc = node.SelectSingleNode("pac_pac_nasc");
                    XmlNode idConvenio = node.SelectSingleNode("pac_pac_cnv");
                    XmlNode nomeConvenio = node.SelectSingleNode("cnv_cnv_nome");
                    XmlNode isParticular = node.SelectSingleNode("cnv_cnv_caixa_fatura");
                    XmlNode idPlano = node.SelectSingleNode("pac_pac_pln_cod");
                    XmlNode nomePlano = node.SelectSingleNode("pln_pln_nome");

                    paciente.PacId = idPaciente != null ? idPaciente.InnerText : "";
                    paciente.PacNome = nome != null ? nome.InnerText : "";
                    paciente.PacSexo = sexo != null ? sexo.InnerText : "";
                    // Same date rule as in Consultar: an empty or malformed pac_pac_nasc throws
                    // FormatException.
                    paciente.PacNasc = dataNasc != null ? (DateTime?)Convert.ToDateTime(dataNasc.InnerText) : paciente.PacNasc;
                    paciente.ConvenioId = idConvenio != null ? idConvenio.InnerText : "";
                    paciente.ConvenioDescricao = nomeConvenio != null ? nomeConvenio.InnerText : "";
                    paciente.Particular = isParticular != null ? isParticular.InnerText : "N";
                    paciente.PlanoId = idPlano != null ? idPlano.InnerText : "";
                    paciente.PlanoDescricao = nomePlano != null ? nomePlano.InnerText : "";
                }
            }

            return paciente;
        }
    }
}
