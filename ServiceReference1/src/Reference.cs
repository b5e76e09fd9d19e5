using System;

namespace ServiceReference1
{


    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.1")]
    [System.Runtime.Serialization.DataContractAttribute(Name="DTODadosLogin", Namespace="http://schemas.datacontract.org/2004/07/Landenor.Infraestrutura.DTOs.WC" +
        "F")]
    public partial struct DTODadosLogin
    {
        
        private string DominioField;
        
        private string LoginField;
        
        private string SenhaField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Dominio
        {
            get
            {
                return this.DominioField;
            }
            set
            {
                this.DominioField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Login
        {
            get
            {
                return this.LoginField;
            }
            set
            {
                this.LoginField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Senha
        {
            get
            {
                return this.SenhaField;
            }
            set
            {
                this.SenhaField = value;
            }
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.1")]
    [System.Runtime.Serialization.DataContractAttribute(Name="DTOCadastroPaciente", Namespace="http://schemas.datacontract.org/2004/07/Landenor.Infraestrutura.DTOs.In" +
        "tegracaoSmart")]
    public partial class DTOCadastroPaciente : object
    {
        
        private string DeparaField;
        
        private int IdPacienteField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Depara
        {
            get
            {
                return this.DeparaField;
            }
            set
            {
                this.DeparaField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int IdPaciente
        {
            get
            {
                return this.IdPacienteField;
            }
            set
            {
                this.IdPacienteField = value;
            }
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.1")]
    [System.Runtime.Serialization.DataContractAttribute(Name="DTOAgendamento", Namespace="http://schemas.datacontract.org/2004/07/Landenor.Infraestrutura.DTOs.In" +
        "tegracaoSmart")]
    public partial class DTOAgendamento : object
    {
        
        private int CodAgendamentoField;
        
        private string CodConvenioField;
        
        private string CodExameField;
        
        private string CodMedicoField;
        
        private string CodMedicoSolicitanteField;
        
        private string CodPacienteField;
        
        private string CodPlanoField;
        
        private string CodUnidadeField;
        
        private int ColetaDomiciliarField;
        
        private System.DateTime DataAgendadaField;
        
        private System.DateTime DataHoraFinalField;
        
        private System.DateTime DataHoraInicialField;
        
        private int EncaixeField;
        
        private string MedicoPreferencialCRMField;
        
        private string MedicoPreferencialNomeField;
        
        private string MedicoPreferencialUFField;
        
        private string ObservacaoField;
        
        private int ProtocoloField;
        
        private int TipoField;
        
        private string UsuarioField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int CodAgendamento
        {
            get
            {
                return this.CodAgendamentoField;
            }
            set
            {
                this.CodAgendamentoField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string CodConvenio
        {
            get
            {
                return this.CodConvenioField;
            }
            set
            {
                this.CodConvenioField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string CodExame
        {
            get
            {
                return this.CodExameField;
            }
            set
            {
                this.CodExameField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string CodMedico
        {
            get
            {
                return this.CodMedicoField;
            }
            set
            {
                this.CodMedicoField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string CodMedicoSolicitante
        {
            get
            {
                return this.CodMedicoSolicitanteField;
            }
            set
            {
                this.CodMedicoSolicitanteField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string CodPaciente
        {
            get
            {
                return this.CodPacienteField;
            }
            set
            {
                this.CodPacienteField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string CodPlano
        {
            get
            {
                return this.CodPlanoField;
            }
            set
            {
                this.CodPlanoField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string CodUnidade
        {
            get
            {
                return this.CodUnidadeField;
            }
            set
            {
                this.CodUnidadeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int ColetaDomiciliar
        {
            get
            {
                return this.ColetaDomiciliarField;
            }
            set
            {
                this.ColetaDomiciliarField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.DateTime DataAgendada
        {
            get
            {
                return this.DataAgendadaField;
            }
            set
            {
                this.DataAgendadaField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.DateTime DataHoraFinal
        {
            get
            {
                return this.DataHoraFinalField;
            }
            set
            {
                this.DataHoraFinalField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.DateTime DataHoraInicial
        {
            get
            {
                return this.DataHoraInicialField;
            }
            set
            {
                this.DataHoraInicialField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int Encaixe
        {
            get
            {
                return this.EncaixeField;
            }
            set
            {
                this.EncaixeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string MedicoPreferencialCRM
        {
            get
            {
                return this.MedicoPreferencialCRMField;
            }
            set
            {
                this.MedicoPreferencialCRMField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string MedicoPreferencialNome
        {
            get
            {
                return this.MedicoPreferencialNomeField;
            }
            set
            {
                this.MedicoPreferencialNomeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string MedicoPreferencialUF
        {
            get
            {
                return this.MedicoPreferencialUFField;
            }
            set
            {
                this.MedicoPreferencialUFField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Observacao
        {
            get
            {
                return this.ObservacaoField;
            }
            set
            {
                this.ObservacaoField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int Protocolo
        {
            get
            {
                return this.ProtocoloField;
            }
            set
            {
                this.ProtocoloField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int Tipo
        {
            get
            {
                return this.TipoField;
            }
            set
            {
                this.TipoField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Usuario
        {
            get
            {
                return this.UsuarioField;
            }
            set
            {
                this.UsuarioField = value;
            }
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.1")]
    [System.Runtime.Serialization.DataContractAttribute(Name="DTOPaciente", Namespace="http://schemas.datacontract.org/2004/07/Landenor.Infraestrutura.DTOs.In" +
        "tegracaoSmart")]
    public partial class DTOPaciente : object
    {
        
        private decimal AlturaField;
        
        private string BairroField;
        
        private long CPFField;
        
        private int CelularField;
        
        private string CepField;
        
        private string CidadeField;
        
        private string CodConvenioField;
        
        private int CodPacienteField;
        
        private string CodPlanoField;
        
        private string ComplementoField;
        
        private string DDDCelularField;
        
        private string DDDTelefoneField;
        
        private System.DateTime DataNascimentoField;
        
        private string EmailField;
        
        private string EnderecoField;
        
        private string MatriculaField;
        
        private string NomeField;
        
        private string NumeroField;
        
        private decimal PesoField;
        
        private string RGField;
        
        private string ReferenciaField;
        
        private string SenhaAutoAgendamentoSmartField;
        
        private int SexoField;
        
        private int TelefoneField;
        
        private int TipoDocumentoField;
        
        private string TitularResponsavelField;
        
        private string UfField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public decimal Altura
        {
            get
            {
                return this.AlturaField;
            }
            set
            {
                this.AlturaField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Bairro
        {
            get
            {
                return this.BairroField;
            }
            set
            {
                this.BairroField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public long CPF
        {
            get
            {
                return this.CPFField;
            }
            set
            {
                this.CPFField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int Celular
        {
            get
            {
                return this.CelularField;
            }
            set
            {
                this.CelularField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Cep
        {
            get
            {
                return this.CepField;
            }
            set
            {
                this.CepField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Cidade
        {
            get
            {
                return this.CidadeField;
            }
            set
            {
                this.CidadeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string CodConvenio
        {
            get
            {
                return this.CodConvenioField;
            }
            set
            {
                this.CodConvenioField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int CodPaciente
        {
            get
            {
                return this.CodPacienteField;
            }
            set
            {
                this.CodPacienteField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string CodPlano
        {
            get
            {
                return this.CodPlanoField;
            }
            set
            {
                this.CodPlanoField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Complemento
        {
            get
            {
                return this.ComplementoField;
            }
            set
            {
                this.ComplementoField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string DDDCelular
        {
            get
            {
                return this.DDDCelularField;
            }
            set
            {
                this.DDDCelularField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string DDDTelefone
        {
            get
            {
                return this.DDDTelefoneField;
            }
            set
            {
                this.DDDTelefoneField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.DateTime DataNascimento
        {
            get
            {
                return this.DataNascimentoField;
            }
            set
            {
                this.DataNascimentoField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Email
        {
            get
            {
                return this.EmailField;
            }
            set
            {
                this.EmailField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Endereco
        {
            get
            {
                return this.EnderecoField;
            }
            set
            {
                this.EnderecoField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Matricula
        {
            get
            {
                return this.MatriculaField;
            }
            set
            {
                this.MatriculaField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Nome
        {
            get
            {
                return this.NomeField;
            }
            set
            {
                this.NomeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Numero
        {
            get
            {
                return this.NumeroField;
            }
            set
            {
                this.NumeroField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public decimal Peso
        {
            get
            {
                return this.PesoField;
            }
            set
            {
                this.PesoField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string RG
        {
            get
            {
                return this.RGField;
            }
            set
            {
                this.RGField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Referencia
        {
            get
            {
                return this.ReferenciaField;
            }
            set
            {
                this.ReferenciaField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string SenhaAutoAgendamentoSmart
        {
            get
            {
                return this.SenhaAutoAgendamentoSmartField;
            }
            set
            {
                this.SenhaAutoAgendamentoSmartField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int Sexo
        {
            get
            {
                return this.SexoField;
            }
            set
            {
                this.SexoField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int Telefone
        {
            get
            {
                return this.TelefoneField;
            }
            set
            {
                this.TelefoneField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int TipoDocumento
        {
            get
            {
                return this.TipoDocumentoField;
            }
            set
            {
                this.TipoDocumentoField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string TitularResponsavel
        {
            get
            {
                return this.TitularResponsavelField;
            }
            set
            {
                this.TitularResponsavelField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Uf
        {
            get
            {
                return this.UfField;
            }
            set
            {
                this.UfField = value;
            }
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.1")]
    [System.Runtime.Serialization.DataContractAttribute(Name="DTOAutorizacao", Namespace="http://schemas.datacontract.org/2004/07/Landenor.Infraestrutura.DTOs.In" +
        "tegracaoSmart")]
    public partial class DTOAutorizacao : object
    {
        
        private int CodAgendamentoField;
        
        private System.DateTime DataAutorizacaoField;
        
        private int IdField;
        
        private string NumAutorizacaoField;
        
        private string NumeroGuiaField;
        
        private string ProtocoloField;
        
        private int StatusField;
        
        private int TipoField;
        
        private string UsuarioField;
        
        private System.DateTime ValidadeAutorizacaoField;
        
        private int ValidadeGuiaField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int CodAgendamento
        {
            get
            {
                return this.CodAgendamentoField;
            }
            set
            {
                this.CodAgendamentoField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.DateTime DataAutorizacao
        {
            get
            {
                return this.DataAutorizacaoField;
            }
            set
            {
                this.DataAutorizacaoField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int Id
        {
            get
            {
                return this.IdField;
            }
            set
            {
                this.IdField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string NumAutorizacao
        {
            get
            {
                return this.NumAutorizacaoField;
            }
            set
            {
                this.NumAutorizacaoField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string NumeroGuia
        {
            get
            {
                return this.NumeroGuiaField;
            }
            set
            {
                this.NumeroGuiaField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Protocolo
        {
            get
            {
                return this.ProtocoloField;
            }
            set
            {
                this.ProtocoloField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int Status
        {
            get
            {
                return this.StatusField;
            }
            set
            {
                this.StatusField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int Tipo
        {
            get
            {
                return this.TipoField;
            }
            set
            {
                this.TipoField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Usuario
        {
            get
            {
                return this.UsuarioField;
            }
            set
            {
                this.UsuarioField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.DateTime ValidadeAutorizacao
        {
            get
            {
                return this.ValidadeAutorizacaoField;
            }
            set
            {
                this.ValidadeAutorizacaoField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int ValidadeGuia
        {
            get
            {
                return this.ValidadeGuiaField;
            }
            set
            {
                this.ValidadeGuiaField = value;
            }
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.1")]
    [System.Runtime.Serialization.DataContractAttribute(Name="DTOConsultaAgenda", Namespace="http://schemas.datacontract.org/2004/07/Landenor.Infraestrutura.DTOs.In" +
        "tegracaoSmart")]
    public partial class DTOConsultaAgenda : object
    {
        
        private string AgendaField;
        
        private string CodigoMedicoField;
        
        private string NomeMedicoField;

        private System.Nullable<System.DateTime> ProximoHorarioField;

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Agenda
        {
            get
            {
                return this.AgendaField;
            }
            set
            {
                this.AgendaField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string CodigoMedico
        {
            get
            {
                return this.CodigoMedicoField;
            }
            set
            {
                this.CodigoMedicoField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string NomeMedico
        {
            get
            {
                return this.NomeMedicoField;
            }
            set
            {
                this.NomeMedicoField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<System.DateTime> ProximoHorario
        {
            get
            {
                return this.ProximoHorarioField;
            }
            set
            {
                this.ProximoHorarioField = value;
            }
        }
    }
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.1")]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=true, WrapperName="CadastroConvenio", WrapperNamespace="http://tempuri.org/")]
    public partial class CadastroConvenioRequest
    {
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
        public DTODadosLogin dtoDadosLogin;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=1)]
        public string codigoConvenio;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=2)]
        public string descricao;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=3)]
        public string cnpj;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=4)]
        public string ans;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=5)]
        public int qtdDiasPedido;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=6)]
        public bool particular;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=7)]
        public bool bloqueado;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=8)]
        public string instrucoesConvenio;
        
        public CadastroConvenioRequest()
        {
        }
        
        public CadastroConvenioRequest(DTODadosLogin dtoDadosLogin, string codigoConvenio, string descricao, string cnpj, string ans, int qtdDiasPedido, bool particular, bool bloqueado, string instrucoesConvenio)
        {
            this.dtoDadosLogin = dtoDadosLogin;
            this.codigoConvenio = codigoConvenio;
            this.descricao = descricao;
            this.cnpj = cnpj;
            this.ans = ans;
            this.qtdDiasPedido = qtdDiasPedido;
            this.particular = particular;
            this.bloqueado = bloqueado;
            this.instrucoesConvenio = instrucoesConvenio;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.1")]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=true, WrapperName="CadastroConvenioResponse", WrapperNamespace="http://tempuri.org/")]
    public partial class CadastroConvenioResponse
    {
        public CadastroConvenioResponse()
        {
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.1")]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=true, WrapperName="CadastroPlano", WrapperNamespace="http://tempuri.org/")]
    public partial class CadastroPlanoRequest
    {
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
        public DTODadosLogin dtoDadosLogin;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=1)]
        public string codigoConvenio;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=2)]
        public string codigoPlano;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=3)]
        public string descricao;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=4)]
        public bool bloqueado;
        
        public CadastroPlanoRequest()
        {
        }
        
        public CadastroPlanoRequest(DTODadosLogin dtoDadosLogin, string codigoConvenio, string codigoPlano, string descricao, bool bloqueado)
        {
            this.dtoDadosLogin = dtoDadosLogin;
            this.codigoConvenio = codigoConvenio;
            this.codigoPlano = codigoPlano;
            this.descricao = descricao;
            this.bloqueado = bloqueado;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.1")]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=true, WrapperName="CadastroPlanoResponse", WrapperNamespace="http://tempuri.org/")]
    public partial class CadastroPlanoResponse
    {
        public CadastroPlanoResponse()
        {
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.1")]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=true, WrapperName="CadastroEspecialidade", WrapperNamespace="http://tempuri.org/")]
    public partial class CadastroEspecialidadeRequest
    {
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
        public DTODadosLogin dtoDadosLogin;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=1)]
        public string codigoEspecialidade;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=2)]
        public string descricao;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=3)]
        public bool bloqueado;
        
        public CadastroEspecialidadeRequest()
        {
        }
        
        public CadastroEspecialidadeRequest(DTODadosLogin dtoDadosLogin, string codigoEspecialidade, string descricao, bool bloqueado)
        {
            this.dtoDadosLogin = dtoDadosLogin;
            this.codigoEspecialidade = codigoEspecialidade;
            this.descricao = descricao;
            this.bloqueado = bloqueado;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.1")]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=true, WrapperName="CadastroEspecialidadeResponse", WrapperNamespace="http://tempuri.org/")]
    public partial class CadastroEspecialidadeResponse
    {
        public CadastroEspecialidadeResponse()
        {
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.1")]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=true, WrapperName="CadastroMedico", WrapperNamespace="http://tempuri.org/")]
    public partial class CadastroMedicoRequest
    {
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
        public DTODadosLogin dtoDadosLogin;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=1)]
        public string codigoMedico;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=2)]
        public string nome;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=3)]
        public int sexo;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=4)]
        public string crm;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=5)]
        public string estado;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=6)]
        public string codigoEspecialidade;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=7)]
        public string descricaoEspecialidade;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=8)]
        public int tipoMedico;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=9)]
        public string dddTelefoneResidencial;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=10)]
        public string telefoneResidencial;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=11)]
        public string dddTelefoneComercial;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=12)]
        public string telefoneComercial;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=13)]
        public string dddTelefoneRecado;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=14)]
        public string telefoneRecado;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=15)]
        public string dddCelular;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=16)]
        public string celular;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=17)]
        public bool bloqueado;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=18)]
        public string conselho;
        
        public CadastroMedicoRequest()
        {
        }
        
        public CadastroMedicoRequest(DTODadosLogin dtoDadosLogin, string codigoMedico, string nome, int sexo, string crm, string estado, string codigoEspecialidade, string descricaoEspecialidade, int tipoMedico, string dddTelefoneResidencial, string telefoneResidencial, string dddTelefoneComercial, string telefoneComercial, string dddTelefoneRecado, string telefoneRecado, string dddCelular, string celular, bool bloqueado, string conselho)
        {
            this.dtoDadosLogin = dtoDadosLogin;
            this.codigoMedico = codigoMedico;
            this.nome = nome;
            this.sexo = sexo;
            this.crm = crm;
            this.estado = estado;
            this.codigoEspecialidade = codigoEspecialidade;
            this.descricaoEspecialidade = descricaoEspecialidade;
            this.tipoMedico = tipoMedico;
            this.dddTelefoneResidencial = dddTelefoneResidencial;
            this.telefoneResidencial = telefoneResidencial;
            this.dddTelefoneComercial = dddTelefoneComercial;
            this.telefoneComercial = telefoneComercial;
            this.dddTelefoneRecado = dddTelefoneRecado;
            this.telefoneRecado = telefoneRecado;
            this.dddCelular = dddCelular;
            this.celular = celular;
            this.bloqueado = bloqueado;
            this.conselho = conselho;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.1")]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=true, WrapperName="CadastroMedicoResponse", WrapperNamespace="http://tempuri.org/")]
    public partial class CadastroMedicoResponse
    {
        public CadastroMedicoResponse()
        {
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.1")]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=true, WrapperName="CadastroExame", WrapperNamespace="http://tempuri.org/")]
    public partial class CadastroExameRequest
    {
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
        public DTODadosLogin dtoDadosLogin;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=1)]
        public string codigoExame;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=2)]
        public string descricao;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=3)]
        public int agendavel;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=4)]
        public string codigoEspecialidade;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=5)]
        public string mnemonico;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=6)]
        public string idadeMaxima;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=7)]
        public string idadeMinima;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=8)]
        public int restricao;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=9)]
        public int coletaDomiciliar;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=10)]
        public int tipoEntrega;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=11)]
        public int diasEntrega;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=12)]
        public string instrucao;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=13)]
        public bool bloqueado;
        
        public CadastroExameRequest()
        {
        }
        
        public CadastroExameRequest(DTODadosLogin dtoDadosLogin, string codigoExame, string descricao, int agendavel, string codigoEspecialidade, string mnemonico, string idadeMaxima, string idadeMinima, int restricao, int coletaDomiciliar, int tipoEntrega, int diasEntrega, string instrucao, bool bloqueado)
        {
            this.dtoDadosLogin = dtoDadosLogin;
            this.codigoExame = codigoExame;
            this.descricao = descricao;
            this.agendavel = agendavel;
            this.codigoEspecialidade = codigoEspecialidade;
            this.mnemonico = mnemonico;
            this.idadeMaxima = idadeMaxima;
            this.idadeMinima = idadeMinima;
            this.restricao = restricao;
            this.coletaDomiciliar = coletaDomiciliar;
            this.tipoEntrega = tipoEntrega;
            this.diasEntrega = diasEntrega;
            this.instrucao = instrucao;
            this.bloqueado = bloqueado;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.1")]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=true, WrapperName="CadastroExameResponse", WrapperNamespace="http://tempuri.org/")]
    public partial class CadastroExameResponse
    {
        public CadastroExameResponse()
        {
        }
    }
}
