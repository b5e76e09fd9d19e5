namespace ServiceReference1 {
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.1")]
    [System.ServiceModel.ServiceContractAttribute(ConfigurationName="ServiceReference1.IIntegracaoSmart")]
    public interface IIntegracaoSmart {

        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IIntegracaoSmart/CadastroConvenio", ReplyAction="http://tempuri.org/IIntegracaoSmart/CadastroConvenioResponse")]
        System.Threading.Tasks.Task<ServiceReference1.CadastroConvenioResponse> CadastroConvenioAsync(ServiceReference1.CadastroConvenioRequest request);
        
        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IIntegracaoSmart/CadastroPlano", ReplyAction="http://tempuri.org/IIntegracaoSmart/CadastroPlanoResponse")]
        System.Threading.Tasks.Task<ServiceReference1.CadastroPlanoResponse> CadastroPlanoAsync(ServiceReference1.CadastroPlanoRequest request);
        
        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IIntegracaoSmart/CadastroEspecialidade", ReplyAction="http://tempuri.org/IIntegracaoSmart/CadastroEspecialidadeResponse")]
        System.Threading.Tasks.Task<ServiceReference1.CadastroEspecialidadeResponse> CadastroEspecialidadeAsync(ServiceReference1.CadastroEspecialidadeRequest request);
        
        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IIntegracaoSmart/CadastroMedico", ReplyAction="http://tempuri.org/IIntegracaoSmart/CadastroMedicoResponse")]
        System.Threading.Tasks.Task<ServiceReference1.CadastroMedicoResponse> CadastroMedicoAsync(ServiceReference1.CadastroMedicoRequest request);
        
        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IIntegracaoSmart/CadastroExame", ReplyAction="http://tempuri.org/IIntegracaoSmart/CadastroExameResponse")]
        System.Threading.Tasks.Task<ServiceReference1.CadastroExameResponse> CadastroExameAsync(ServiceReference1.CadastroExameRequest request);
        
        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IIntegracaoSmart/CadastroSinonimo", ReplyAction="http://tempuri.org/IIntegracaoSmart/CadastroSinonimoResponse")]
        System.Threading.Tasks.Task<ServiceReference1.CadastroSinonimoResponse> CadastroSinonimoAsync(ServiceReference1.CadastroSinonimoRequest request);
        
        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IIntegracaoSmart/CadastroUnidade", ReplyAction="http://tempuri.org/IIntegracaoSmart/CadastroUnidadeResponse")]
        System.Threading.Tasks.Task<ServiceReference1.CadastroUnidadeResponse> CadastroUnidadeAsync(ServiceReference1.CadastroUnidadeRequest request);

        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IIntegracaoSmart/AgendamentoExecutado", ReplyAction="http://tempuri.org/IIntegracaoSmart/AgendamentoExecutadoResponse")]
        System.Threading.Tasks.Task<ServiceReference1.AgendamentoExecutadoResponse> AgendamentoExecutadoAsync(ServiceReference1.AgendamentoExecutadoRequest request);
        
        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IIntegracaoSmart/CadastroRestricao", ReplyAction="http://tempuri.org/IIntegracaoSmart/CadastroRestricaoResponse")]
        System.Threading.Tasks.Task<ServiceReference1.CadastroRestricaoResponse> CadastroRestricaoAsync(ServiceReference1.CadastroRestricaoRequest request);
        
        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IIntegracaoSmart/CadastroPaciente", ReplyAction="http://tempuri.org/IIntegracaoSmart/CadastroPacienteResponse")]
        System.Threading.Tasks.Task<ServiceReference1.CadastroPacienteResponse> CadastroPacienteAsync(ServiceReference1.CadastroPacienteRequest request);
        
        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IIntegracaoSmart/CadastroPacoteExames", ReplyAction="http://tempuri.org/IIntegracaoSmart/CadastroPacoteExamesResponse")]
        System.Threading.Tasks.Task<ServiceReference1.CadastroPacoteExamesResponse> CadastroPacoteExamesAsync(ServiceReference1.CadastroPacoteExamesRequest request);
        
        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IIntegracaoSmart/EnvioAgendamento", ReplyAction="http://tempuri.org/IIntegracaoSmart/EnvioAgendamentoResponse")]
        System.Threading.Tasks.Task<ServiceReference1.EnvioAgendamentoResponse> EnvioAgendamentoAsync(ServiceReference1.EnvioAgendamentoRequest request);
        
        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IIntegracaoSmart/EnvioPaciente", ReplyAction="http://tempuri.org/IIntegracaoSmart/EnvioPacienteResponse")]
        System.Threading.Tasks.Task<ServiceReference1.EnvioPacienteResponse> EnvioPacienteAsync(ServiceReference1.EnvioPacienteRequest request);
        
        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IIntegracaoSmart/EnvioAutorizacao", ReplyAction="http://tempuri.org/IIntegracaoSmart/EnvioAutorizacaoResponse")]
        System.Threading.Tasks.Task<ServiceReference1.EnvioAutorizacaoResponse> EnvioAutorizacaoAsync(ServiceReference1.EnvioAutorizacaoRequest request);

        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IIntegracaoSmart/ObterHorasNaoAtendeAgenda", ReplyAction="http://tempuri.org/IIntegracaoSmart/ObterHorasNaoAtendeAgendaResponse")]
        System.Threading.Tasks.Task<ServiceReference1.ObterHorasNaoAtendeAgendaResponse> ObterHorasNaoAtendeAgendaAsync(ServiceReference1.ObterHorasNaoAtendeAgendaRequest request);
        
        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IIntegracaoSmart/ConsultaAgenda", ReplyAction="http://tempuri.org/IIntegracaoSmart/ConsultaAgendaResponse")]
        System.Threading.Tasks.Task<ServiceReference1.ConsultaAgendaResponse> ConsultaAgendaAsync(ServiceReference1.ConsultaAgendaRequest request);
        
        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IIntegracaoSmart/ConfirmacaoRecebimentoAutorizacao", ReplyAction="http://tempuri.org/IIntegracaoSmart/ConfirmacaoRecebimentoAutorizacaoResponse")]
        System.Threading.Tasks.Task<ServiceReference1.ConfirmacaoRecebimentoAutorizacaoResponse> ConfirmacaoRecebimentoAutorizacaoAsync(ServiceReference1.ConfirmacaoRecebimentoAutorizacaoRequest request);
        
        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IIntegracaoSmart/ConfirmacaoRecebimentoPaciente", ReplyAction="http://tempuri.org/IIntegracaoSmart/ConfirmacaoRecebimentoPacienteResponse")]
        System.Threading.Tasks.Task<ServiceReference1.ConfirmacaoRecebimentoPacienteResponse> ConfirmacaoRecebimentoPacienteAsync(ServiceReference1.ConfirmacaoRecebimentoPacienteRequest request);
        
        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IIntegracaoSmart/ConfirmacaoRecebimentoAgendamento", ReplyAction="http://tempuri.org/IIntegracaoSmart/ConfirmacaoRecebimentoAgendamentoResponse")]
        System.Threading.Tasks.Task<ServiceReference1.ConfirmacaoRecebimentoAgendamentoResponse> ConfirmacaoRecebimentoAgendamentoAsync(ServiceReference1.ConfirmacaoRecebimentoAgendamentoRequest request);
    }
}
