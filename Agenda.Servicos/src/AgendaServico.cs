/*
 * Exposes appointment scheduling operations (free-slot search with prices, booking, reservation,
 * cancellation, confirmation, blocking and listing a patient's appointments) by driving a remote
 * procedure interface held in the inherited _interop object. Every operation follows one order:
 * Add named inputs, call InvokePB with an operation name, then Get named outputs. Inputs must
 * therefore be added before the invoke, and outputs read only after it. Many operations treat a
 * non-empty "erro" output as failure and throw SmartExcecao carrying "codErro". Lists arrive as
 * XML text in the "xml" output and are read row by row with XmlDocument and XPath, mapping absent
 * elements to empty strings.
 */
namespace Agenda.Servicos
{
    using System;
    using System.Collections.Generic;
    using System.Xml;
    using Castle.Core.Internal;
    using Comum;
    using Agenda.Modelo;
    using Agenda.Servicos.Interfaces;
    using Microsoft.AspNetCore.Http;

    /// <summary>
    /// Holds no state of its own. All inputs and outputs pass through the inherited _interop, so
    /// the Add calls of one operation and the Get calls that follow belong to the same InvokePB.
    /// </summary>
    public class AgendaServico : BaseServico, IAgendaServico
    {
        #region "   Construtor   "

        /// <summary>
        /// The accessor and the fixed text "uof_ws_agendamento" go straight to BaseServico; nothing
        /// else is set up here.
        /// </summary>
        public AgendaServico(IHttpContextAccessor httpContextAccessor) : base(httpContextAccessor, "uof_ws_agendamento")
        {

        }

        #endregion

        #region "   Métodos Públicos   "

        /// <summary>
        /// Cancels one appointment identified by executing professional, procedure, patient and
        /// date-time. Nothing is returned: success is simply the absence of an "erro" output after
        /// the call.
        /// </summary>
        public void CancelarAgendamento(CancelarModel filtro)
        {
            // Key names are those of the remote side, not the C# properties; for example,
            // ProfissionalExecutanteId travels as "MedicoId".
            _interop.Add("MedicoId", filtro.ProfissionalExecutanteId);
            _interop.Add("ProcedimentoId", filtro.ProcedimentoId);
            _interop.Add("PacienteId", filtro.PacienteId);
            _interop.Add("DataHora", filtro.DataHora);
            _interop.InvokePB("CancelarAgendaProtocolo");

            // Read only after InvokePB. A null or empty "erro" means success, and the method
            // returns normally.
            string erro = _interop.Get("erro");

            if (!string.IsNullOrEmpty(erro))
            {
                // The error code comes from the separate "codErro" output, so callers receive both
                // code and message from the remote side.
                throw new SmartExcecao(_interop.Get("codErro"), erro);
            }
        }
        

        /// <summary>
        /// Confirmar agendamento
        /// </summary>
        public AgendaConfirmarMarcacaoResposta ConfirmarAgendamento(AgendaConfirmarMarcacao filtro)
        {

            string xml = string.Empty;
            var xdoc = new XmlDocument();

            // This default response is returned unchanged when the reply XML is empty or has no
            // rows, so callers can receive an object with all fields unset.
            var reservaConfirmar = new AgendaConfirmarMarcacaoResposta();


            _interop.Add("ConvenioId", filtro.ConvenioId);
            _interop.Add("PlanoId", filtro.PlanoId);
            _interop.Add("Matricula", filtro.MatriculaId);
            _interop.Add("DataHora", filtro.DtmarcacaoIni);
            _interop.Add("UnidadeId", filtro.UnidadeId);
            _interop.Add("ProcedimentoId", filtro.ProcedimentoId);
            _interop.Add("MedicoId", filtro.ProfissionalExecutanteId);
            // The requesting professional is sent as "medicoSolic", while the executing one goes
            // as "MedicoId".
            _interop.Add("medicoSolic", filtro.ProfissionalSolicitanteId);

            _interop.Add("observacoes", filtro.Observacao);
            _interop.Add("endereco", filtro.EnderecoColetaDomiciliar);

            _interop.Add("PacienteId", filtro.PacienteId);

            // The booking call itself. Its reply rows are read from the "xml" output below, but
            // only after the "erro" check passes.
            _interop.InvokePB("AgendarPac");
            string erro = _interop.Get("erro");
            if (!string.IsNullOrEmpty(erro))
            {
                throw new SmartExcecao(_interop.Get("codErro"), erro);
            }

            xml = _interop.Get("xml");
            if (!string.IsNullOrWhiteSpace(xml))
            {
                xdoc.LoadXml(xml);
                // Each row under d_api_agd_horarios_marcados carries the schedule id, start and
                // end, procedure code, registration and location codes of a booked slot.
                XmlNodeList nodes = xdoc.SelectNodes("d_api_agd_horarios_marcados/d_api_agd_horarios_marcados_row");

                if (nodes != null)
                {
                    foreach (XmlNode node in nodes)
                    {
                        System.DateTime dataHoraIni;
                        System.DateTime dataHoraFim;

                        var idAgendaXml = node.SelectSingleNode("agm_id");
                        var dataIni = node.SelectSingleNode("agm_hini");
                        var dataFim = node.SelectSingleNode("agm_hfim");
                        var procedimentoIdXml = node.SelectSingleNode("smk_cod");
                        var protocoloAgendamentoXml = node.SelectSingleNode("pac_reg");
                        var agendaLocXml = node.SelectSingleNode("loc_cod");
                        var profissionalExecId = node.SelectSingleNode("psv_cod");

                        if (dataIni != null)
                        {
                            dataHoraIni = Convert.ToDateTime(dataIni.InnerText);
                        }
                        if (dataFim != null)
                        {
                           dataHoraFim= Convert.ToDateTime(dataFim.InnerText);
                        }
                        // The dates that end up in the response come from these TryParse calls.
                        // When a node is absent (null text) or its text does not parse, the date
                        // becomes DateTime.MinValue rather than null.
                        System.DateTime.TryParse(dataIni?.InnerText, out dataHoraIni);  
                        System.DateTime.TryParse(dataFim?.InnerText, out dataHoraFim);

                        // The response is replaced on every row, so when several rows come back
                        // only the last row's data is returned.
                        reservaConfirmar = new AgendaConfirmarMarcacaoResposta
                        {
                            AgendaId = idAgendaXml != null ? idAgendaXml.InnerText : "",
                            DataAgmIni = dataHoraIni,
                            DataAgmFim = dataHoraFim,
                            ProcedimentoId = procedimentoIdXml != null ? procedimentoIdXml.InnerText : "",
                            ProtocoloAgendamento = protocoloAgendamentoXml != null ? protocoloAgendamentoXml.InnerText : "",
                            AgendaLoc = agendaLocXml != null ? agendaLocXml.InnerText : "",
                            ProfissionalExecutanteId = profissionalExecId != null ? profissionalExecId.InnerText : ""
                        };
                    };
                }



            }
            return reservaConfirmar;
        }


        /// <returns>Lista de Agenda</returns>

        public List<Agenda.Modelo.AgendaProcedimentoModel> obter(Agenda.Modelo.AgendaFiltro filtro)
        {
            string xml = string.Empty;
            var xdoc = new XmlDocument();
            // Holds one entry per procedure code found in the replies. Each slot row is appended
            // to the HorariosLivre list of the entry for its smk_cod.
            List<Agenda.Modelo.AgendaProcedimentoModel> retorno = new List<Agenda.Modelo.AgendaProcedimentoModel>();
            string erro = string.Empty;

            // Validation runs before any remote call, so a rejected filter never reaches the
            // remote side.
            filtro.validar();
            // Example: 1 Jan to 1 Apr of a non-leap year is exactly 90 days and passes, while 2
            // Apr gives 91 and throws PERINV. A start after the end gives a negative span, which
            // this check does not reject.
            if ((filtro.DataFim.Value - filtro.DataIni).TotalDays > 90)
            {
                throw new SmartExcecao("PERINV", "A diferença entre a data de inicio e data fim não deve ser maior que 90 dias.");
            }

            // Date range and postal code are added once, before the loop. The per-procedure keys
            // below are added again on each pass.
            _interop.Add("DataInicial", filtro.DataIni);
            _interop.Add("DataFinal", filtro.DataFim);
            _interop.Add("cep", filtro.PacCep);
            // Each procedure costs two remote calls, price first and then free slots. An error in
            // either one aborts the whole search and discards the rows already collected.
            foreach (var procedimento in filtro.ListaProcedimento)
            {   
                _interop.Add("SmkCod", procedimento.ProcedimentoId);
                _interop.Add("CnvCod", procedimento.ConvenioId);
                _interop.Add("PlnCod", procedimento.PlanoId);
                _interop.Add("StrCod", procedimento.UnidadeId);
                // The fixed value "S" is sent as smkTipo for every price lookup.
                _interop.Add("smkTipo", "S");
                _interop.InvokePB("GetPrecoByProcedimentoAgenda");

                erro = _interop.Get("erro");
                if (!string.IsNullOrEmpty(erro))
                {
                    throw new SmartExcecao(_interop.Get("codErro"), erro);
                }

                // The price is kept as text and copied into a procedure entry only when that entry
                // is created during this pass.
                string preco = _interop.Get("preco");

            
                // The slot query uses a different key set for the same values than the price
                // query: ProcedimentoId instead of SmkCod, ConvenioId instead of CnvCod, and so
                // on.
                _interop.Add("ProcedimentoId", procedimento.ProcedimentoId);
                _interop.Add("ConvenioId", procedimento.ConvenioId);
                _interop.Add("PlanoId", procedimento.PlanoId);
                _interop.Add("UnidadeId", procedimento.UnidadeId);
                _interop.Add("ProfissionalExecutanteId", procedimento.ProfissionalExecutanteId);
                _interop.Add("RequisitanteId", procedimento.ProfissionalSolicitanteId);
                _interop.InvokePB("GetHorariosLivres");

                erro = _interop.Get("erro");
                if (!string.IsNullOrEmpty(erro))
                {
                    throw new SmartExcecao(_interop.Get("codErro"), erro);
                }

                // xdoc is reused across procedures; LoadXml replaces its content with this
                // procedure's reply.
                xml = _interop.Get("xml");
                if (!string.IsNullOrWhiteSpace(xml))
                {
                    xdoc.LoadXml(xml);
                    // Each row under d_torteto_horarios is one free time with its professional,
                    // schedule id, arrival order and duration.
                    XmlNodeList nodes = xdoc.SelectNodes("d_torteto_horarios/d_torteto_horarios_row");

                    if (nodes != null)
                    {
                        foreach (XmlNode node in nodes)
                        {

                            var dataHoraInixml = node.SelectSingleNode("horario");
                            var procedimentoNome = node.SelectSingleNode("smk_nome");
                            var procedimentoIdXml = node.SelectSingleNode("smk_cod");
                            var ordemExecucao = node.SelectSingleNode("prioridade");
                            var profissionalExecCrm = node.SelectSingleNode("psv_crm");
                            var profissionalExecId = node.SelectSingleNode("psv_cod");
                            var profissionalExecNome = node.SelectSingleNode("psv_nome");
                            var idAgendaXml = node.SelectSingleNode("agd_id");
                            var ordemChegadaXml = node.SelectSingleNode("ordem_chegada");
                            var tempoProcXml = node.SelectSingleNode("tp_exec");

                            // retorno is shared by the whole loop, so rows are grouped by
                            // procedure code across all procedures of the filter. A code already
                            // seen, even in an earlier procedure's reply, reuses that entry
                            // together with its earlier price and ConvenioId.
                            int posicao = retorno.FindIndex(liv => liv.ProcedimentoId == procedimentoIdXml.InnerText);

                            if (posicao < 0)
                            {
                                retorno.Add(new AgendaProcedimentoModel
                                {
                                    ConvenioId = procedimento.ConvenioId,
                                    CodigoTuss = "",
                                    ValorProcedimento = preco,
                                    ProcedimentoId = procedimentoIdXml != null ? procedimentoIdXml.InnerText : "",
                                    ProcedimentoDescricao = procedimentoNome != null ? procedimentoNome.InnerText : "",
                                    OrdemMarcacao=ordemExecucao != null ? ordemExecucao.InnerText : "",
                                    TempoProcedimento = tempoProcXml != null ? tempoProcXml.InnerText : ""
                                });

                                // After Add, the new entry is the last item, so this lookup yields
                                // retorno.Count - 1.
                                posicao = retorno.FindIndex(liv => liv.ProcedimentoId == procedimentoIdXml.InnerText);
                            }


                            // Convert.ToDateTime parses with the current culture and throws on
                            // text it cannot read. An absent horario gives a null start.
                            DateTime? dataHoraIni = dataHoraInixml == null ? default(DateTime?) : Convert.ToDateTime(dataHoraInixml.InnerText);
                            DateTime? dataHoraFim = null;

                            // An end time exists only when both the start and the entry's duration
                            // are present. The duration is the one stored when the entry was
                            // created, i.e. from the first row with this code.
                            if (dataHoraIni.HasValue && !string.IsNullOrWhiteSpace(retorno[posicao].TempoProcedimento))
                            {
                                dataHoraFim = dataHoraIni.Value.AddMinutes(Convert.ToDouble(retorno[posicao].TempoProcedimento));
                            }

                            var profissionalExecutanteCrm = profissionalExecCrm != null ? profissionalExecCrm.InnerText : "";


                            // Each slot starts with Contador 0 and DataHoraExpiraReserva set to
                            // the moment of the search.
                            retorno[posicao].HorariosLivre.Add(new AgendaHorarioModel
                            {
                                AgendaId = idAgendaXml != null ? idAgendaXml.InnerText : "",
                                AgendaOrdemChegada = ordemChegadaXml != null ? ordemChegadaXml.InnerText : "",
                                Contador = 0,
                                DataHoraExpiraReserva = DateTime.Now,
                                DataHoraIni = dataHoraIni,
                                DataHoraFim = dataHoraFim,
                                ProfissionalExecutanteCrm = profissionalExecutanteCrm,
                                ProfissionalExecutanteDescricao = profissionalExecNome != null ? profissionalExecNome.InnerText : "",
                                ProfissionalExecutanteId = profissionalExecId != null ? profissionalExecId.InnerText : "",
                            });

                        }
                    }
                }
            }
            return retorno;
        }


        /// <summary>
        /// Lists a patient's appointments in a period passed as text. The dates are parsed here
        /// rather than by a filter's validar.
        /// </summary>
        public List<AgendaConsultaPacienteModel> ObterAgendamentoPaciente(string dataIni, string dataFim, long PacienteId)
        {
            string xml = string.Empty;
            var xdoc = new XmlDocument();
            List<AgendaConsultaPacienteModel> retorno = new List<AgendaConsultaPacienteModel>();

            DateTime DataIni;
            DateTime DataFim = DateTime.MinValue;
            // Both strings must parse with the current culture. If the first fails, the second is
            // not tried, and DTINV is thrown either way.
            if (!DateTime.TryParse(dataIni, out DataIni) || !DateTime.TryParse(dataFim, out DataFim))
            {
                throw new SmartExcecao("DTINV", "Data de inicio ou fim é invalida.");
            }

            // Same 90-day limit as the slot searches, checked only after both dates have parsed.
            if ((DataFim - DataIni).TotalDays > 90)
            {
                throw new SmartExcecao("PERINV", "A diferença entre a data de inicio e data fim não deve ser maior que 90 dias.");
            }

            _interop.Add("DataInicial", DataIni);
            _interop.Add("DataFinal", DataFim);
            _interop.Add("PacienteId", PacienteId);

            // Only the period and the patient id are sent. The reply rows carry appointment,
            // professional, insurer, plan, unit and patient columns together.
            _interop.InvokePB("BuscaAgendamentosByPeriodoToken");
            string erro = _interop.Get("erro");

            if (!string.IsNullOrEmpty(erro))
            {
                throw new SmartExcecao(_interop.Get("codErro"), erro);
            }

            xml = _interop.Get("xml");
            if (!string.IsNullOrWhiteSpace(xml))
            {
                xdoc.LoadXml(xml);
                // Row path of the reply. Column names are prefixed by their source, e.g.
                // agm_agm_hini for the start time.
                XmlNodeList nodes = xdoc.SelectNodes("d_torteto_agendamento_busca/d_torteto_agendamento_busca_row");

                if (nodes != null)
                {
                    foreach (XmlNode node in nodes)
                    {
                        var dataIniNode = node.SelectSingleNode("agm_agm_hini");
                        var dataFimNode = node.SelectSingleNode("agm_agm_hfim");
                        var profExecId = node.SelectSingleNode("agm_agm_med");
                        var profCrm = node.SelectSingleNode("psv_psv_crm");
                        var profNome = node.SelectSingleNode("psv_psv_nome");
                        var convenioNome = node.SelectSingleNode("cnv_cnv_nome");
                        var convenioId = node.SelectSingleNode("agm_agm_cnv_cod");
                        var Pac = node.SelectSingleNode("agm_agm_pac");
                        var procedimentoId = node.SelectSingleNode("agm_agm_smk");
                        var nome = node.SelectSingleNode("smk_smk_nome");
                        var cod_TUSS = node.SelectSingleNode("smk_smk_cod_tuss");
                        var valor = node.SelectSingleNode("agm_agm_valor");
                        var agendaId = node.SelectSingleNode("agm_agm_id");
                        var statusXml = node.SelectSingleNode("agm_agm_stat");
                        var Str_cod = node.SelectSingleNode("agm_agm_str_cod");
                        var Str_nome = node.SelectSingleNode("str_str_nome");
                        var PlnCod = node.SelectSingleNode("agm_agm_pln");
                        var PlnNome = node.SelectSingleNode("pln_pln_nome");
                        var PacNome = node.SelectSingleNode("agm_agm_pac_nome");
                        var psvCodSolic = node.SelectSingleNode("psv_psv_solic_psv_cod");
                        var profSolicCrm = node.SelectSingleNode("psv_psv_solic_psv_crm");
                        var profSolicNome = node.SelectSingleNode("psv_psv_solic_psv_nome");
                        var profSolicConselho = node.SelectSingleNode("psv_psv_solic_psv_conselho");
                        var profSolicUf = node.SelectSingleNode("psv_psv_solic_psv_uf");
                        var empEnd = node.SelectSingleNode("emp_emp_end");
                        var ufe = node.SelectSingleNode("cde_cde_ufe_sigla");
                        var emp_comp = node.SelectSingleNode("emp_emp_comp");
                        var cde_nome = node.SelectSingleNode("cde_cde_nome");
                        var cep_tip_nome = node.SelectSingleNode("cep_tit_nome_tipo");
                        var emp_end_num = node.SelectSingleNode("emp_emp_end_num");
                        var smk_tp_amo = node.SelectSingleNode("smk_smk_tipo_amostra");
                        var coletaEnd = node.SelectSingleNode("agm_agm_coleta_domiciliar_endereco");
                        var pac_fone = node.SelectSingleNode("pac_pac_fone");
                        var pac_cel = node.SelectSingleNode("pac_pac_celular");
                        var confirmStatus = node.SelectSingleNode("agm_agm_confirm_stat");

                        // Builds the requesting professional's council text from up to three parts
                        // joined by "-". Council "CRM", number "1234" and state "SP" give
                        // "CRM-1234-SP"; without the council the result is "1234-SP". Parts that
                        // are absent or whitespace-only are skipped.
                        string conselho = "";
                        if (profSolicConselho != null && profSolicConselho.InnerText.Trim() != "")
                        {
                            conselho = profSolicConselho.InnerText;
                        }
                        if (profSolicCrm != null && profSolicCrm.InnerText.Trim() != "")
                        {
                            conselho += conselho == "" ? profSolicCrm.InnerText : "-" + profSolicCrm.InnerText;
                        }
                        if (profSolicUf != null && profSolicUf.InnerText.Trim() != "")
                        {
                            conselho += conselho == "" ? profSolicUf.InnerText : "-" + profSolicUf.InnerText;
                        }


                        // MinValue marks "not parsed" and is turned into null when the model is
                        // filled below.
                        DateTime dataIniConvert = DateTime.MinValue;
                        DateTime dataFimConvert = DateTime.MinValue;
                        if (dataIniNode != null)
                        {
                            DateTime.TryParse(dataIniNode.InnerText, out dataIniConvert);
                        }
                        if (dataFimNode != null)
                        {
                            DateTime.TryParse(dataFimNode.InnerText, out dataFimConvert);
                        }

                        // The unit address is assembled as street type, street, number,
                        // complement, city and state. For example, "Rua", "A", "10", "", "Lins",
                        // "SP" gives "Rua A, 10, , Lins-SP", because only absent nodes are
                        // skipped, not empty ones.
                        string endereco = string.Empty;
                        endereco = empEnd != null ? empEnd.InnerText : "";
                        endereco = cep_tip_nome != null ? cep_tip_nome.InnerText + " " + endereco : endereco;
                        endereco = emp_end_num != null ? endereco + ", " + emp_end_num.InnerText : endereco;
                        endereco = emp_comp != null ? endereco + ", " + emp_comp.InnerText : endereco;
                        endereco = cde_nome != null ? endereco + ", " + cde_nome.InnerText : endereco;
                        endereco = ufe != null ? endereco + "-" + ufe.InnerText : endereco;

                        string enderecoColeta = string.Empty;
                        // The home collection address is reported only when the sample type code
                        // is "CD"; otherwise it stays empty even if the row has one.
                        if (smk_tp_amo != null && smk_tp_amo.InnerText == "CD")
                        {
                            enderecoColeta = coletaEnd != null ? coletaEnd.InnerText : "";
                        }
                        // ProcedimentoTempo is always empty here. Both status fields keep only the
                        // first character of their text, defaulting to 'A' when that text is
                        // empty.
                        retorno.Add(new AgendaConsultaPacienteModel
                        {
                            DataHoraIni = dataIniConvert == DateTime.MinValue ? default(DateTime?) : dataIniConvert,
                            DataHoraFim = dataFimConvert == DateTime.MinValue ? default(DateTime?) : dataFimConvert,
                            ProcedimentoId = procedimentoId != null ? procedimentoId.InnerText : "",
                            ProcedimentoDescricao = nome != null ? nome.InnerText : "",
                            ProcedimentoTuss = cod_TUSS != null ? cod_TUSS.InnerText : "",
                            ProcedimentoTempo = "",
                            ProcedimentoValor = valor != null ? valor.InnerText : "",
                            ConvenioId = convenioId != null ? convenioId.InnerText : "",
                            ConvenioNome = convenioNome != null ? convenioNome.InnerText : "",
                            PlanoId = PlnCod != null ? PlnCod.InnerText : "",
                            PlanoNome = PlnNome != null ? PlnNome.InnerText : "",
                            AgendaId = agendaId != null ? agendaId.InnerText : "",
                            PacienteId = Pac != null ? Pac.InnerText : "",
                            PacienteNome = PacNome != null ? PacNome.InnerText : "",
                            UnidadeId = Str_cod != null ? Str_cod.InnerText : "",
                            UnidadeNome = Str_nome != null ? Str_nome.InnerText : "",
                            UnidadeEndereco = endereco,
                            EnderecoColetaDomiciliar = enderecoColeta,
                            ProfissionalExecutanteId = profExecId != null ? profExecId.InnerText : "",
                            ProfissionalExecutanteCrm = profCrm != null ? profCrm.InnerText : "",
                            ProfissionalExecutanteDescricao = profNome != null ? profNome.InnerText : "",
                            ProfissionalSolicitanteId = psvCodSolic != null ? psvCodSolic.InnerText : "",
                            profissionalSolicitanteCrm = conselho,
                            ProfissionalSolicitanteDescricao = profSolicNome != null ? profSolicNome.InnerText : "",
                            PacCelular = pac_cel != null ? pac_cel.InnerText : "",
                            PacFone = pac_fone != null ? pac_fone.InnerText : "",
                            StatusConfirmacao = confirmStatus.InnerText != "" ? confirmStatus.InnerText.ToCharArray()[0] : 'A',
                            StatusAgendamento = statusXml.InnerText != "" ? statusXml.InnerText.ToCharArray()[0] : 'A'
                        });
                    }
                }
            }
            return retorno;
        }


        /// <summary>
        /// Sends the agenda and a note and returns the "return" output as a boolean; no "erro"
        /// check is made. bool.Parse accepts "True" or "False" in any letter case and throws on
        /// other text.
        /// </summary>
        public bool ConfirmarPaciente(string agenda, string observacao)
        {
            _interop.Add("agenda", agenda);
            _interop.Add("observacao", observacao);
            _interop.InvokePB("ConfirmarPaciente");
            return bool.Parse(_interop.Get("return"));
        }

        /// <summary>
        /// Looks up the execution order of a set of procedures and returns one ProcedimentoOrdem
        /// per reply row.
        /// </summary>
        public ProcedimentoOrdemResposta ObterOrdemProcedimentos(ProcedimentoOrdemFiltro filtro)
        {
            filtro.validar();

            string xml = string.Empty;
            var xdoc = new XmlDocument();
            string procedimentoIds = string.Empty;
            var retorno = new ProcedimentoOrdemResposta();

            // Ids travel as one comma-separated string: codes 10 and 20 become "10,20".
            procedimentoIds = string.Join(",", filtro.ProcedimentoId);
            _interop.Add("procedimentoId", procedimentoIds);
            _interop.InvokePB("ObterOrdemProcedimentos");
            string erro = _interop.Get("erro");

            if (!string.IsNullOrEmpty(erro))
            {
                throw new SmartExcecao(_interop.Get("codErro"), erro);
            }

            xml = _interop.Get("xml");
            if (!string.IsNullOrWhiteSpace(xml))
            {
                xdoc.LoadXml(xml);
                XmlNodeList nodes = xdoc.SelectNodes("d_smk01ord/d_smk01ord_row");

                if (nodes != null)
                {
                    foreach (XmlNode node in nodes)
                    {
                        var procedimentoIdXml = node.SelectSingleNode("e_ssmkcod");
                        var ordemXml = node.SelectSingleNode("e_nordem");

                        // Each row yields the code from e_ssmkcod and the order from e_nordem.
                        // Int32.Parse throws FormatException when the order text is not an
                        // integer.
                        retorno.Procedimentos.Add(new ProcedimentoOrdem(procedimentoIdXml.InnerText, Int32.Parse(ordemXml.InnerText)));
                    }
                }
            }

            return retorno;
        }

        /// <summary>
        /// The model is validated before anything is sent. It is serialised with XmlSerializer into
        /// memory, decoded as UTF-8 and loaded into an XmlDocument, which IsValidSaveXml then
        /// checks.
        /// </summary>
        public void AgendarVacinas(AgendamentoModelo agendamento)
        {
            var xmlError = "";
            var serializador = new System.Xml.Serialization.XmlSerializer(typeof(AgendamentoModelo));
            var stream = new System.IO.MemoryStream();
            serializador.Serialize(stream, agendamento);

            string xml = System.Text.Encoding.UTF8.GetString(stream.ToArray());
            var xDocumento = new System.Xml.XmlDocument();
            xDocumento.LoadXml(xml);

            if (!agendamento.IsValidSaveXml(out xmlError, xDocumento))
            {
                // Validation failures raise a plain Exception rather than SmartExcecao, carrying
                // the message filled in by IsValidSaveXml.
                throw new Exception(xmlError);
            }

            // What is sent is the result of getFile(), not the XML built above; that XML serves
            // only the validation.
            _interop.Add("file", agendamento.getFile());
            // The operation name is taken from this method's own name by reflection, so renaming
            // the method changes which remote operation is called.
            _interop.InvokePB(System.Reflection.MethodBase.GetCurrentMethod().Name);
            string erro = _interop.Get("erro");

            if (!string.IsNullOrEmpty(erro))
            {
                throw new SmartExcecao(_interop.Get("codErro"), erro);
            }
        }

        /// <summary>
        /// Same flow as obter, with three differences: an added specialty input, the
        /// GetHorariosLivresEspecialidade operation, and a per-day booking count on each slot. The
        /// grouping by procedure code and the shared-list behaviour are identical.
        /// </summary>
        public List<AgendaProcedimentoModel> obterHorariosLivresEspecialidade(Agenda.Modelo.AgendaFiltroEspecialidade filtro)
        {
            string xml = string.Empty;
            var xdoc = new XmlDocument();
            List<Agenda.Modelo.AgendaProcedimentoModel> retorno = new List<Agenda.Modelo.AgendaProcedimentoModel>();
            string erro = string.Empty;

            filtro.validar();
            if ((filtro.DataFim.Value - filtro.DataIni).TotalDays > 90)
            {
                throw new SmartExcecao("PERINV", "A diferença entre a data de inicio e data fim não deve ser maior que 90 dias.");
            }

            _interop.Add("DataInicial", filtro.DataIni);
            _interop.Add("DataFinal", filtro.DataFim);
            _interop.Add("cep", filtro.PacCep);
            // The specialty is added once, with the other range inputs, before the per-procedure
            // loop.
            _interop.Add("especialidade", filtro.Especialidade);
            

            foreach (var procedimento in filtro.ListaProcedimento)
            {
                _interop.Add("SmkCod", procedimento.ProcedimentoId);
                _interop.Add("CnvCod", procedimento.ConvenioId);
                _interop.Add("PlnCod", procedimento.PlanoId);
                _interop.Add("StrCod", procedimento.UnidadeId);
                _interop.Add("smkTipo", "S");
                _interop.InvokePB("GetPrecoByProcedimentoAgenda");

                erro = _interop.Get("erro");
                if (!string.IsNullOrEmpty(erro))
                {
                    throw new SmartExcecao(_interop.Get("codErro"), erro);
                }

                string preco = _interop.Get("preco");


                _interop.Add("ProcedimentoId", procedimento.ProcedimentoId);
                _interop.Add("ConvenioId", procedimento.ConvenioId);
                _interop.Add("PlanoId", procedimento.PlanoId);
                _interop.Add("UnidadeId", procedimento.UnidadeId);
                _interop.Add("ProfissionalExecutanteId", procedimento.ProfissionalExecutanteId);
                _interop.Add("RequisitanteId", procedimento.ProfissionalSolicitanteId);
                _interop.InvokePB("GetHorariosLivresEspecialidade");

                erro = _interop.Get("erro");
                if (!string.IsNullOrEmpty(erro))
                {
                    throw new SmartExcecao(_interop.Get("codErro"), erro);
                }

                xml = _interop.Get("xml");
                if (!string.IsNullOrWhiteSpace(xml))
                {
                    xdoc.LoadXml(xml);
                    XmlNodeList nodes = xdoc.SelectNodes("d_torteto_horarios/d_torteto_horarios_row");

                    if (nodes != null)
                    {
                        foreach (XmlNode node in nodes)
                        {

                            var dataHoraInixml = node.SelectSingleNode("horario");
                            var procedimentoNome = node.SelectSingleNode("smk_nome");
                            var procedimentoIdXml = node.SelectSingleNode("smk_cod");
                            var ordemExecucao = node.SelectSingleNode("prioridade");
                            var profissionalExecCrm = node.SelectSingleNode("psv_crm");
                            var profissionalExecId = node.SelectSingleNode("psv_cod");
                            var profissionalExecNome = node.SelectSingleNode("psv_nome");
                            var idAgendaXml = node.SelectSingleNode("agd_id");
                            var ordemChegadaXml = node.SelectSingleNode("ordem_chegada");
                            var tempoProcXml = node.SelectSingleNode("tp_exec");
                            // Extra column read only by this method; it fills
                            // QuantidadeMarcacoesDia below.
                            var qtMarcacoesDia = node.SelectSingleNode("qt_marc_dia");

                            int posicao = retorno.FindIndex(liv => liv.ProcedimentoId == procedimentoIdXml.InnerText);

                            if (posicao < 0)
                            {
                                retorno.Add(new AgendaProcedimentoModel
                                {
                                    ConvenioId = procedimento.ConvenioId,
                                    CodigoTuss = "",
                                    ValorProcedimento = preco,
                                    ProcedimentoId = procedimentoIdXml != null ? procedimentoIdXml.InnerText : "",
                                    ProcedimentoDescricao = procedimentoNome != null ? procedimentoNome.InnerText : "",
                                    OrdemMarcacao = ordemExecucao != null ? ordemExecucao.InnerText : "",
                                    TempoProcedimento = tempoProcXml != null ? tempoProcXml.InnerText : ""
                                });

                                posicao = retorno.FindIndex(liv => liv.ProcedimentoId == procedimentoIdXml.InnerText);
                            }


                            DateTime? dataHoraIni = dataHoraInixml == null ? default(DateTime?) : Convert.ToDateTime(dataHoraInixml.InnerText);
                            DateTime? dataHoraFim = null;

                            if (dataHoraIni.HasValue && !string.IsNullOrWhiteSpace(retorno[posicao].TempoProcedimento))
                            {
                                dataHoraFim = dataHoraIni.Value.AddMinutes(Convert.ToDouble(retorno[posicao].TempoProcedimento));
                            }

                            var profissionalExecutanteCrm = profissionalExecCrm != null ? profissionalExecCrm.InnerText : "";


                            retorno[posicao].HorariosLivre.Add(new AgendaHorarioModel
                            {
                                AgendaId = idAgendaXml != null ? idAgendaXml.InnerText : "",
                                AgendaOrdemChegada = ordemChegadaXml != null ? ordemChegadaXml.InnerText : "",
                                Contador = 0,
                                DataHoraExpiraReserva = DateTime.Now,
                                DataHoraIni = dataHoraIni,
                                DataHoraFim = dataHoraFim,
                                ProfissionalExecutanteCrm = profissionalExecutanteCrm,
                                ProfissionalExecutanteDescricao = profissionalExecNome != null ? profissionalExecNome.InnerText : "",
                                ProfissionalExecutanteId = profissionalExecId != null ? profissionalExecId.InnerText : "",
                                QuantidadeMarcacoesDia = XmlConvert.ToDouble(qtMarcacoesDia.InnerText)
                            });

                        }
                    }
                }
            }
            return retorno;
        }

        public string ConfirmarStatusPresencaAgendamento(AgendaStatusPresenca agendaStatusPresenca)
        {
            // The model object is handed to InvokePB together with true, and the raw "return"
            // output is passed back as text without an "erro" check.
            _interop.InvokePB("ConfirmarStatusPresencaAgendamento", agendaStatusPresenca, true);

            return (_interop.Get("return"));
        }

        /// <summary>
        /// Reservar agendamento
        /// </summary>
        public string ReservarHorarioAgendamento(Reserva reservaAgendamento)
        {
            _interop.InvokePB("ReservarHorarioAgendamento", reservaAgendamento, true);

            // Only the "protocolo" output is returned, wrapped as JSON: a protocol P1 gives
            // {"protocolo":"P1"}.
            return Newtonsoft.Json.JsonConvert.SerializeObject(new { protocolo = _interop.Get("protocolo") });
        }

        /// <summary>
        /// Books a previously reserved slot and reports its details. Unlike ConfirmarAgendamento,
        /// the values arrive as separate outputs instead of XML rows.
        /// </summary>
        public AgendaConfirmarMarcacaoResposta AgendarReserva(AgendamentoReserva agendamentoReserva)
        {
            _interop.InvokePB("AgendarReserva", agendamentoReserva, true);
            string erro = _interop.Get("erro");
            if (!string.IsNullOrEmpty(erro))
            {
                throw new SmartExcecao(_interop.Get("codErro"), erro);
            }

            // Text outputs fall back to empty strings when Get returns null.
            string xmlAgendaId = _interop.Get("AgendaId") ?? string.Empty;
            string xmlDataAgmIni = _interop.Get("DataAgmIni");
            string xmlDataAgmFim = _interop.Get("DataAgmFim");
            string xmlProcedimentoId = _interop.Get("ProcedimentoId") ?? string.Empty;
            string xmlAgendaLoc = _interop.Get("AgendaLoc") ?? string.Empty;
            string xmlProfissionalExecutanteId = _interop.Get("ProfissionalExecutanteId") ?? string.Empty;

            DateTime? DataAgmIni = null;
            DateTime? DataAgmFim = null;
            DateTime dataIni;
            // A date stays null when its output is absent or unparsable, instead of becoming
            // DateTime.MinValue as in ConfirmarAgendamento.
            if (DateTime.TryParse(xmlDataAgmIni, out dataIni))
            {
                DataAgmIni = dataIni;
            }
            DateTime dataFim;
            if (DateTime.TryParse(xmlDataAgmFim, out dataFim))
            {
                DataAgmFim = dataFim;
            }

            // ProtocoloAgendamento is copied from the request, not read from the remote reply.
            return new AgendaConfirmarMarcacaoResposta
            {
                AgendaId = xmlAgendaId,
                DataAgmIni = DataAgmIni,
                DataAgmFim = DataAgmFim,
                ProcedimentoId = xmlProcedimentoId,
                ProtocoloAgendamento = agendamentoReserva.protocolo,
                AgendaLoc = xmlAgendaLoc,
                ProfissionalExecutanteId = xmlProfissionalExecutanteId
            };
        }

        public string BloquearAgenda(AgendaBloqueio agendaBloqueio)
        {
            _interop.InvokePB("BloquearAgenda", agendaBloqueio, true);
            // Both outputs are read after the call, and a non-empty "alerta" is returned in place
            // of "status".
            var alerta = _interop.Get("alerta");
            var status = _interop.Get("status");
            
            // Otherwise "status" is returned exactly as read.
            if (!alerta.IsNullOrEmpty()) {
                return alerta;
            }
            else
            {
                return status;
            }
            
        }

        public string DesbloquearAgenda(AgendaDesbloqueio agendadesbloqueio)
        {
            _interop.InvokePB("DesbloquearAgenda", agendadesbloqueio, true);
            return (_interop.Get("status"));
        }

        /// <summary>
        /// Chooses the identifier. When idSmart is null or empty, idExterno is sent and
        /// DesbloquearAgendaIdExterno is called; otherwise idSmart is sent and
        /// DesbloquearAgendaIdSmart is called. The same body object goes to both, and "status" is
        /// returned without an "erro" check.
        /// </summary>
        public string DesbloquearAgendaId(string idSmart, string idExterno, AgendaDesbloqueioIdExterno agendaDesbloqueioIdExterno)
        {
            if (string.IsNullOrEmpty(idSmart))
            {
                _interop.Add("idExterno", idExterno);
                _interop.InvokePB("DesbloquearAgendaIdExterno", agendaDesbloqueioIdExterno, true);
            }
            else
            {
                _interop.Add("idSmart", idSmart);
                _interop.InvokePB("DesbloquearAgendaIdSmart", agendaDesbloqueioIdExterno, true);
            }

            return (_interop.Get("status"));
        }

        #endregion

    }

}
