namespace ServiceReference1 {
    
    
    /// <remarks/>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.1")]
    public partial class IntegracaoSmartClient : System.ServiceModel.ClientBase<ServiceReference1.IIntegracaoSmart>, ServiceReference1.IIntegracaoSmart {
        
        /// <summary>
        /// Implement this partial method to configure the service endpoint.
        /// </summary>
        /// <param name="serviceEndpoint">The endpoint to configure</param>
        /// <param name="clientCredentials">The client credentials</param>
        static partial void ConfigureEndpoint(System.ServiceModel.Description.ServiceEndpoint serviceEndpoint, System.ServiceModel.Description.ClientCredentials clientCredentials);
        
        public IntegracaoSmartClient() : 
                base(IntegracaoSmartClient.GetDefaultBinding(), IntegracaoSmartClient.GetDefaultEndpointAddress()) {
            this.Endpoint.Name = EndpointConfiguration.BasicHttpBinding_IIntegracaoSmart.ToString();
            ConfigureEndpoint(this.Endpoint, this.ClientCredentials);
        }
        
        public IntegracaoSmartClient(EndpointConfiguration endpointConfiguration) : 
                base(IntegracaoSmartClient.GetBindingForEndpoint(endpointConfiguration), IntegracaoSmartClient.GetEndpointAddress(endpointConfiguration)) {
            this.Endpoint.Name = endpointConfiguration.ToString();
            ConfigureEndpoint(this.Endpoint, this.ClientCredentials);
        }
        
        public IntegracaoSmartClient(EndpointConfiguration endpointConfiguration, string remoteAddress) : 
                base(IntegracaoSmartClient.GetBindingForEndpoint(endpointConfiguration), new System.ServiceModel.EndpointAddress(remoteAddress)) {
            this.Endpoint.Name = endpointConfiguration.ToString();
            ConfigureEndpoint(this.Endpoint, this.ClientCredentials);
        }
        
        public IntegracaoSmartClient(EndpointConfiguration endpointConfiguration, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(IntegracaoSmartClient.GetBindingForEndpoint(endpointConfiguration), remoteAddress) {
            this.Endpoint.Name = endpointConfiguration.ToString();
            ConfigureEndpoint(this.Endpoint, this.ClientCredentials);
        }
        
        public IntegracaoSmartClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress) {
        }
        
        public System.Threading.Tasks.Task<ServiceReference1.CadastroConvenioResponse> CadastroConvenioAsync(ServiceReference1.CadastroConvenioRequest request) {
            return base.Channel.CadastroConvenioAsync(request);
        }
        
        public System.Threading.Tasks.Task<ServiceReference1.CadastroPlanoResponse> CadastroPlanoAsync(ServiceReference1.CadastroPlanoRequest request) {
            return base.Channel.CadastroPlanoAsync(request);
        }
        
        public System.Threading.Tasks.Task<ServiceReference1.CadastroEspecialidadeResponse> CadastroEspecialidadeAsync(ServiceReference1.CadastroEspecialidadeRequest request) {
            return base.Channel.CadastroEspecialidadeAsync(request);
        }
        
        public System.Threading.Tasks.Task<ServiceReference1.CadastroMedicoResponse> CadastroMedicoAsync(ServiceReference1.CadastroMedicoRequest request) {
            return base.Channel.CadastroMedicoAsync(request);
        }
        
        public System.Threading.Tasks.Task<ServiceReference1.CadastroExameResponse> CadastroExameAsync(ServiceReference1.CadastroExameRequest request) {
            return base.Channel.CadastroExameAsync(request);
        }
        
        public System.Threading.Tasks.Task<ServiceReference1.CadastroSinonimoResponse> CadastroSinonimoAsync(ServiceReference1.CadastroSinonimoRequest request) {
            return base.Channel.CadastroSinonimoAsync(request);
        }
        
        public System.Threading.Tasks.Task<ServiceReference1.CadastroUnidadeResponse> CadastroUnidadeAsync(ServiceReference1.CadastroUnidadeRequest request) {
            return base.Channel.CadastroUnidadeAsync(request);
        }

        public System.Threading.Tasks.Task<ServiceReference1.AgendamentoExecutadoResponse> AgendamentoExecutadoAsync(ServiceReference1.AgendamentoExecutadoRequest request) {
            return base.Channel.AgendamentoExecutadoAsync(request);
        }
        
        public System.Threading.Tasks.Task<ServiceReference1.CadastroRestricaoResponse> CadastroRestricaoAsync(ServiceReference1.CadastroRestricaoRequest request) {
            return base.Channel.CadastroRestricaoAsync(request);
        }
        
        public System.Threading.Tasks.Task<ServiceReference1.CadastroPacienteResponse> CadastroPacienteAsync(ServiceReference1.CadastroPacienteRequest request) {
            return base.Channel.CadastroPacienteAsync(request);
        }
        
        public System.Threading.Tasks.Task<ServiceReference1.CadastroPacoteExamesResponse> CadastroPacoteExamesAsync(ServiceReference1.CadastroPacoteExamesRequest request) {
            return base.Channel.CadastroPacoteExamesAsync(request);
        }
        
        public System.Threading.Tasks.Task<ServiceReference1.EnvioAgendamentoResponse> EnvioAgendamentoAsync(ServiceReference1.EnvioAgendamentoRequest request) {
            return base.Channel.EnvioAgendamentoAsync(request);
        }
        
        public System.Threading.Tasks.Task<ServiceReference1.EnvioPacienteResponse> EnvioPacienteAsync(ServiceReference1.EnvioPacienteRequest request) {
            return base.Channel.EnvioPacienteAsync(request);
        }
        
        public System.Threading.Tasks.Task<ServiceReference1.EnvioAutorizacaoResponse> EnvioAutorizacaoAsync(ServiceReference1.EnvioAutorizacaoRequest request) {
            return base.Channel.EnvioAutorizacaoAsync(request);
        }

        public System.Threading.Tasks.Task<ServiceReference1.ObterHorasNaoAtendeAgendaResponse> ObterHorasNaoAtendeAgendaAsync(ServiceReference1.ObterHorasNaoAtendeAgendaRequest request) {
            return base.Channel.ObterHorasNaoAtendeAgendaAsync(request);
        }
        
        public System.Threading.Tasks.Task<ServiceReference1.ConsultaAgendaResponse> ConsultaAgendaAsync(ServiceReference1.ConsultaAgendaRequest request) {
            return base.Channel.ConsultaAgendaAsync(request);
        }
        
        public System.Threading.Tasks.Task<ServiceReference1.ConfirmacaoRecebimentoAutorizacaoResponse> ConfirmacaoRecebimentoAutorizacaoAsync(ServiceReference1.ConfirmacaoRecebimentoAutorizacaoRequest request) {
            return base.Channel.ConfirmacaoRecebimentoAutorizacaoAsync(request);
        }
        
        public System.Threading.Tasks.Task<ServiceReference1.ConfirmacaoRecebimentoPacienteResponse> ConfirmacaoRecebimentoPacienteAsync(ServiceReference1.ConfirmacaoRecebimentoPacienteRequest request) {
            return base.Channel.ConfirmacaoRecebimentoPacienteAsync(request);
        }
        
        public System.Threading.Tasks.Task<ServiceReference1.ConfirmacaoRecebimentoAgendamentoResponse> ConfirmacaoRecebimentoAgendamentoAsync(ServiceReference1.ConfirmacaoRecebimentoAgendamentoRequest request) {
            return base.Channel.ConfirmacaoRecebimentoAgendamentoAsync(request);
        }
        
        public virtual System.Threading.Tasks.Task OpenAsync() {
            return System.Threading.Tasks.Task.Factory.FromAsync(((System.ServiceModel.ICommunicationObject)(this)).BeginOpen(null, null), new System.Action<System.IAsyncResult>(((System.ServiceModel.ICommunicationObject)(this)).EndOpen));
        }
        
        public virtual System.Threading.Tasks.Task CloseAsync() {
            return System.Threading.Tasks.Task.Factory.FromAsync(((System.ServiceModel.ICommunicationObject)(this)).BeginClose(null, null), new System.Action<System.IAsyncResult>(((System.ServiceModel.ICommunicationObject)(this)).EndClose));
        }
        
        private static System.ServiceModel.Channels.Binding GetBindingForEndpoint(EndpointConfiguration endpointConfiguration) {
            if ((endpointConfiguration == EndpointConfiguration.BasicHttpBinding_IIntegracaoSmart)) {
                System.ServiceModel.BasicHttpBinding result = new System.ServiceModel.BasicHttpBinding();
                result.MaxBufferSize = int.MaxValue;
                result.ReaderQuotas = System.Xml.XmlDictionaryReaderQuotas.Max;
                result.MaxReceivedMessageSize = int.MaxValue;
                result.AllowCookies = true;
                return result;
            }
            throw new System.InvalidOperationException(string.Format("Não foi possível encontrar o ponto de extremidade com o nome \'{0}\'.", endpointConfiguration));
        }
        
        private static System.ServiceModel.EndpointAddress GetEndpointAddress(EndpointConfiguration endpointConfiguration) {
            if ((endpointConfiguration == EndpointConfiguration.BasicHttpBinding_IIntegracaoSmart)) {
                return new System.ServiceModel.EndpointAddress("http://integration-server.example:10005/IntegracaoSmart.svc");
            }
            throw new System.InvalidOperationException(string.Format("Não foi possível encontrar o ponto de extremidade com o nome \'{0}\'.", endpointConfiguration));
        }
        
        private static System.ServiceModel.Channels.Binding GetDefaultBinding() {
            return IntegracaoSmartClient.GetBindingForEndpoint(EndpointConfiguration.BasicHttpBinding_IIntegracaoSmart);
        }
        
        private static System.ServiceModel.EndpointAddress GetDefaultEndpointAddress() {
            return IntegracaoSmartClient.GetEndpointAddress(EndpointConfiguration.BasicHttpBinding_IIntegracaoSmart);
        }
        
        public enum EndpointConfiguration {
            
            BasicHttpBinding_IIntegracaoSmart,
        }
    }
}
