namespace ServiceReference1
{
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.1")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ServiceModel.MessageContractAttribute(WrapperName = "CadastroSinonimo", WrapperNamespace = "http://tempuri.org/", IsWrapped = true)]
    public partial class CadastroSinonimoRequest
    {
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = "http://tempuri.org/", Order = 0)]
        public DTODadosLogin dtoDadosLogin;

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = "http://tempuri.org/", Order = 1)]
        public string codigoExame;

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = "http://tempuri.org/", Order = 2)]
        public string codigoSinonimo;

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = "http://tempuri.org/", Order = 3)]
        public string descricaoSinonimo;

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = "http://tempuri.org/", Order = 4)]
        public bool exclusao;

        public CadastroSinonimoRequest()
        {
        }

        public CadastroSinonimoRequest(DTODadosLogin dtoDadosLogin, string codigoExame, string codigoSinonimo, string descricaoSinonimo, bool exclusao)
        {
            this.dtoDadosLogin = dtoDadosLogin;
            this.codigoExame = codigoExame;
            this.codigoSinonimo = codigoSinonimo;
            this.descricaoSinonimo = descricaoSinonimo;
            this.exclusao = exclusao;
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.1")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ServiceModel.MessageContractAttribute(WrapperName = "CadastroSinonimoResponse", WrapperNamespace = "http://tempuri.org/", IsWrapped = true)]
    public partial class CadastroSinonimoResponse
    {
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.1")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ServiceModel.MessageContractAttribute(WrapperName = "CadastroUnidade", WrapperNamespace = "http://tempuri.org/", IsWrapped = true)]
    public partial class CadastroUnidadeRequest
    {
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = "http://tempuri.org/", Order = 0)]
        public DTODadosLogin dtoDadosLogin;

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = "http://tempuri.org/", Order = 1)]
        public string codigoUnidade;

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = "http://tempuri.org/", Order = 2)]
        public string descricaoUnidade;

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = "http://tempuri.org/", Order = 3)]
        public bool bloqueado;

        public CadastroUnidadeRequest()
        {
        }

        public CadastroUnidadeRequest(DTODadosLogin dtoDadosLogin, string codigoUnidade, string descricaoUnidade, bool bloqueado)
        {
            this.dtoDadosLogin = dtoDadosLogin;
            this.codigoUnidade = codigoUnidade;
            this.descricaoUnidade = descricaoUnidade;
            this.bloqueado = bloqueado;
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.1")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ServiceModel.MessageContractAttribute(WrapperName = "CadastroUnidadeResponse", WrapperNamespace = "http://tempuri.org/", IsWrapped = true)]
    public partial class CadastroUnidadeResponse
    {
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.1")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ServiceModel.MessageContractAttribute(WrapperName = "AgendamentoExecutado", WrapperNamespace = "http://tempuri.org/", IsWrapped = true)]
    public partial class AgendamentoExecutadoRequest
    {
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = "http://tempuri.org/", Order = 0)]
        public DTODadosLogin dtoDadosLogin;

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = "http://tempuri.org/", Order = 1)]
        public int codigoAgendamento;

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = "http://tempuri.org/", Order = 2)]
        public bool compareceu;

        public AgendamentoExecutadoRequest()
        {
        }

        public AgendamentoExecutadoRequest(DTODadosLogin dtoDadosLogin, int codigoAgendamento, bool compareceu)
        {
            this.dtoDadosLogin = dtoDadosLogin;
            this.codigoAgendamento = codigoAgendamento;
            this.compareceu = compareceu;
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.1")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ServiceModel.MessageContractAttribute(WrapperName = "AgendamentoExecutadoResponse", WrapperNamespace = "http://tempuri.org/", IsWrapped = true)]
    public partial class AgendamentoExecutadoResponse
    {
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.1")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ServiceModel.MessageContractAttribute(WrapperName = "CadastroRestricao", WrapperNamespace = "http://tempuri.org/", IsWrapped = true)]
    public partial class CadastroRestricaoRequest
    {
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = "http://tempuri.org/", Order = 0)]
        public DTODadosLogin dtoDadosLogin;

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = "http://tempuri.org/", Order = 1)]
        public string codigoRestricao;

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = "http://tempuri.org/", Order = 2)]
        public string codigoConvenio;

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = "http://tempuri.org/", Order = 3)]
        public string codigoPlano;

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = "http://tempuri.org/", Order = 4)]
        public string codigoExame;

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = "http://tempuri.org/", Order = 5)]
        public string codigoEspecialidade;

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = "http://tempuri.org/", Order = 6)]
        public string codigoMedico;

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = "http://tempuri.org/", Order = 7)]
        public string codigoUnidade;

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = "http://tempuri.org/", Order = 8)]
        public int exameCobertoPlano;

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = "http://tempuri.org/", Order = 9)]
        public int necessitaAutorizacao;

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = "http://tempuri.org/", Order = 10)]
        public int tempoObtencaoAutorizacao;

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = "http://tempuri.org/", Order = 11)]
        public int validadeAutorizacao;

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = "http://tempuri.org/", Order = 12)]
        public int responsavelAutorizacao;

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = "http://tempuri.org/", Order = 13)]
        public int intervaloRealizacaoProcedimento;

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = "http://tempuri.org/", Order = 14)]
        public int quantidadeProcedimentoIntervalo;

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = "http://tempuri.org/", Order = 15)]
        public string codigoAmbTuss;

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = "http://tempuri.org/", Order = 16)]
        public string observacao;

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = "http://tempuri.org/", Order = 17)]
        public int idadeMinima;

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = "http://tempuri.org/", Order = 18)]
        public int idadeMaxima;

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = "http://tempuri.org/", Order = 19)]
        public System.Nullable<System.DateTime> validadeInicialRegraRestricao;

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = "http://tempuri.org/", Order = 20)]
        public System.Nullable<System.DateTime> validadeFinalRegraRestricao;

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = "http://tempuri.org/", Order = 21)]
        public bool excluir;

        public CadastroRestricaoRequest()
        {
        }

        public CadastroRestricaoRequest(DTODadosLogin dtoDadosLogin, string codigoRestricao, string codigoConvenio, string codigoPlano, string codigoExame, string codigoEspecialidade, string codigoMedico, string codigoUnidade, int exameCobertoPlano, int necessitaAutorizacao, int tempoObtencaoAutorizacao, int validadeAutorizacao, int responsavelAutorizacao, int intervaloRealizacaoProcedimento, int quantidadeProcedimentoIntervalo, string codigoAmbTuss, string observacao, int idadeMinima, int idadeMaxima, System.Nullable<System.DateTime> validadeInicialRegraRestricao, System.Nullable<System.DateTime> validadeFinalRegraRestricao, bool excluir)
        {
            this.dtoDadosLogin = dtoDadosLogin;
            this.codigoRestricao = codigoRestricao;
            this.codigoConvenio = codigoConvenio;
            this.codigoPlano = codigoPlano;
            this.codigoExame = codigoExame;
            this.codigoEspecialidade = codigoEspecialidade;
            this.codigoMedico = codigoMedico;
            this.codigoUnidade = codigoUnidade;
            this.exameCobertoPlano = exameCobertoPlano;
            this.necessitaAutorizacao = necessitaAutorizacao;
            this.tempoObtencaoAutorizacao = tempoObtencaoAutorizacao;
            this.validadeAutorizacao = validadeAutorizacao;
            this.responsavelAutorizacao = responsavelAutorizacao;
            this.intervaloRealizacaoProcedimento = intervaloRealizacaoProcedimento;
            this.quantidadeProcedimentoIntervalo = quantidadeProcedimentoIntervalo;
            this.codigoAmbTuss = codigoAmbTuss;
            this.observacao = observacao;
            this.idadeMinima = idadeMinima;
            this.idadeMaxima = idadeMaxima;
            this.validadeInicialRegraRestricao = validadeInicialRegraRestricao;
            this.validadeFinalRegraRestricao = validadeFinalRegraRestricao;
            this.excluir = excluir;
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.1")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ServiceModel.MessageContractAttribute(WrapperName = "CadastroRestricaoResponse", WrapperNamespace = "http://tempuri.org/", IsWrapped = true)]
    public partial class CadastroRestricaoResponse
    {
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.1")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ServiceModel.MessageContractAttribute(WrapperName = "CadastroPaciente", WrapperNamespace = "http://tempuri.org/", IsWrapped = true)]
    public partial class CadastroPacienteRequest
    {
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = "http://tempuri.org/", Order = 0)]
        public DTODadosLogin dtoDadosLogin;

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = "http://tempuri.org/", Order = 1)]
        public int codigoPaciente;

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = "http://tempuri.org/", Order = 2)]
        public string nome;

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = "http://tempuri.org/", Order = 3)]
        public int sexo;

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = "http://tempuri.org/", Order = 4)]
        public int tipoDocumento;

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = "http://tempuri.org/", Order = 5)]
        public string cpf;

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = "http://tempuri.org/", Order = 6)]
        public string rg;

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = "http://tempuri.org/", Order = 7)]
        public decimal peso;

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = "http://tempuri.org/", Order = 8)]
        public decimal altura;

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = "http://tempuri.org/", Order = 9)]
        public System.DateTime dataNascimento;

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = "http://tempuri.org/", Order = 10)]
        public string matricula;

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = "http://tempuri.org/", Order = 11)]
        public string codigoConvenio;

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = "http://tempuri.org/", Order = 12)]
        public string codigoPlano;

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = "http://tempuri.org/", Order = 13)]
        public string titularResponsavel;

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = "http://tempuri.org/", Order = 14)]
        public string email;

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = "http://tempuri.org/", Order = 15)]
        public string dddTelefone;

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = "http://tempuri.org/", Order = 16)]
        public System.Nullable<int> telefone;

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = "http://tempuri.org/", Order = 17)]
        public string dddCelular;

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = "http://tempuri.org/", Order = 18)]
        public System.Nullable<int> celular;

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = "http://tempuri.org/", Order = 19)]
        public string cep;

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = "http://tempuri.org/", Order = 20)]
        public string endereco;

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = "http://tempuri.org/", Order = 21)]
        public string uf;

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = "http://tempuri.org/", Order = 22)]
        public string cidade;

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = "http://tempuri.org/", Order = 23)]
        public string bairro;

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = "http://tempuri.org/", Order = 24)]
        public string numero;

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = "http://tempuri.org/", Order = 25)]
        public string complemento;

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = "http://tempuri.org/", Order = 26)]
        public string referencia;

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = "http://tempuri.org/", Order = 27)]
        public string depara;

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = "http://tempuri.org/", Order = 28)]
        public string ocorrencia;

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = "http://tempuri.org/", Order = 29)]
        public bool bloqueado;

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = "http://tempuri.org/", Order = 30)]
        public string SenhaAutoAgendamentoSmart;

        public CadastroPacienteRequest()
        {
        }

        public CadastroPacienteRequest(DTODadosLogin dtoDadosLogin, int codigoPaciente, string nome, int sexo, int tipoDocumento, string cpf, string rg, decimal peso, decimal altura, System.DateTime dataNascimento, string matricula, string codigoConvenio, string codigoPlano, string titularResponsavel, string email, string dddTelefone, System.Nullable<int> telefone, string dddCelular, System.Nullable<int> celular, string cep, string endereco, string uf, string cidade, string bairro, string numero, string complemento, string referencia, string depara, string ocorrencia, bool bloqueado, string SenhaAutoAgendamentoSmart)
        {
            this.dtoDadosLogin = dtoDadosLogin;
            this.codigoPaciente = codigoPaciente;
            this.nome = nome;
            this.sexo = sexo;
            this.tipoDocumento = tipoDocumento;
            this.cpf = cpf;
            this.rg = rg;
            this.peso = peso;
            this.altura = altura;
            this.dataNascimento = dataNascimento;
            this.matricula = matricula;
            this.codigoConvenio = codigoConvenio;
            this.codigoPlano = codigoPlano;
            this.titularResponsavel = titularResponsavel;
            this.email = email;
            this.dddTelefone = dddTelefone;
            this.telefone = telefone;
            this.dddCelular = dddCelular;
            this.celular = celular;
            this.cep = cep;
            this.endereco = endereco;
            this.uf = uf;
            this.cidade = cidade;
            this.bairro = bairro;
            this.numero = numero;
            this.complemento = complemento;
            this.referencia = referencia;
            this.depara = depara;
            this.ocorrencia = ocorrencia;
            this.bloqueado = bloqueado;
            this.SenhaAutoAgendamentoSmart = SenhaAutoAgendamentoSmart;
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.1")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ServiceModel.MessageContractAttribute(WrapperName = "CadastroPacienteResponse", WrapperNamespace = "http://tempuri.org/", IsWrapped = true)]
    public partial class CadastroPacienteResponse
    {

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = "http://tempuri.org/", Order = 0)]
        public DTOCadastroPaciente CadastroPacienteResult;

        public CadastroPacienteResponse()
        {
        }

        public CadastroPacienteResponse(DTOCadastroPaciente CadastroPacienteResult)
        {
            this.CadastroPacienteResult = CadastroPacienteResult;
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.1")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ServiceModel.MessageContractAttribute(WrapperName = "CadastroPacoteExames", WrapperNamespace = "http://tempuri.org/", IsWrapped = true)]
    public partial class CadastroPacoteExamesRequest
    {
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = "http://tempuri.org/", Order = 0)]
        public DTODadosLogin dtoDadosLogin;

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = "http://tempuri.org/", Order = 1)]
        public string codigoPerfil;

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = "http://tempuri.org/", Order = 2)]
        public string codigoExame;

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = "http://tempuri.org/", Order = 3)]
        public int quantidade;

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = "http://tempuri.org/", Order = 4)]
        public bool excluirPerfil;

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = "http://tempuri.org/", Order = 5)]
        public bool excluirExame;

        public CadastroPacoteExamesRequest()
        {
        }

        public CadastroPacoteExamesRequest(DTODadosLogin dtoDadosLogin, string codigoPerfil, string codigoExame, int quantidade, bool excluirPerfil, bool excluirExame)
        {
            this.dtoDadosLogin = dtoDadosLogin;
            this.codigoPerfil = codigoPerfil;
            this.codigoExame = codigoExame;
            this.quantidade = quantidade;
            this.excluirPerfil = excluirPerfil;
            this.excluirExame = excluirExame;
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.1")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ServiceModel.MessageContractAttribute(WrapperName = "CadastroPacoteExamesResponse", WrapperNamespace = "http://tempuri.org/", IsWrapped = true)]
    public partial class CadastroPacoteExamesResponse
    {
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.1")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ServiceModel.MessageContractAttribute(WrapperName = "EnvioAgendamento", WrapperNamespace = "http://tempuri.org/", IsWrapped = true)]
    public partial class EnvioAgendamentoRequest
    {
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = "http://tempuri.org/", Order = 0)]
        public DTODadosLogin dtoDadosLogin;

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = "http://tempuri.org/", Order = 1)]
        public int quantidade;

        public EnvioAgendamentoRequest()
        {
        }

        public EnvioAgendamentoRequest(DTODadosLogin dtoDadosLogin, int quantidade)
        {
            this.dtoDadosLogin = dtoDadosLogin;
            this.quantidade = quantidade;
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.1")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ServiceModel.MessageContractAttribute(WrapperName = "EnvioAgendamentoResponse", WrapperNamespace = "http://tempuri.org/", IsWrapped = true)]
    public partial class EnvioAgendamentoResponse
    {
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = "http://tempuri.org/", Order = 0)]
        public DTOAgendamento[] EnvioAgendamentoResult;

        public EnvioAgendamentoResponse()
        {
        }

        public EnvioAgendamentoResponse(DTOAgendamento[] EnvioAgendamentoResult)
        {
            this.EnvioAgendamentoResult = EnvioAgendamentoResult;
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.1")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ServiceModel.MessageContractAttribute(WrapperName = "EnvioPaciente", WrapperNamespace = "http://tempuri.org/", IsWrapped = true)]
    public partial class EnvioPacienteRequest
    {
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = "http://tempuri.org/", Order = 0)]
        public DTODadosLogin dtoDadosLogin;

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = "http://tempuri.org/", Order = 1)]
        public int quantidade;

        public EnvioPacienteRequest()
        {
        }

        public EnvioPacienteRequest(DTODadosLogin dtoDadosLogin, int quantidade)
        {
            this.dtoDadosLogin = dtoDadosLogin;
            this.quantidade = quantidade;
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.1")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ServiceModel.MessageContractAttribute(WrapperName = "EnvioPacienteResponse", WrapperNamespace = "http://tempuri.org/", IsWrapped = true)]
    public partial class EnvioPacienteResponse
    {
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = "http://tempuri.org/", Order = 0)]
        public DTOPaciente[] EnvioPacienteResult;

        public EnvioPacienteResponse()
        {
        }

        public EnvioPacienteResponse(DTOPaciente[] EnvioPacienteResult)
        {
            this.EnvioPacienteResult = EnvioPacienteResult;
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.1")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ServiceModel.MessageContractAttribute(WrapperName = "EnvioAutorizacao", WrapperNamespace = "http://tempuri.org/", IsWrapped = true)]
    public partial class EnvioAutorizacaoRequest
    {
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = "http://tempuri.org/", Order = 0)]
        public DTODadosLogin dtoDadosLogin;

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = "http://tempuri.org/", Order = 1)]
        public int quantidade;

        public EnvioAutorizacaoRequest()
        {
        }

        public EnvioAutorizacaoRequest(DTODadosLogin dtoDadosLogin, int quantidade)
        {
            this.dtoDadosLogin = dtoDadosLogin;
            this.quantidade = quantidade;
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.1")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ServiceModel.MessageContractAttribute(WrapperName = "EnvioAutorizacaoResponse", WrapperNamespace = "http://tempuri.org/", IsWrapped = true)]
    public partial class EnvioAutorizacaoResponse
    {
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = "http://tempuri.org/", Order = 0)]
        public DTOAutorizacao[] EnvioAutorizacaoResult;

        public EnvioAutorizacaoResponse()
        {
        }

        public EnvioAutorizacaoResponse(DTOAutorizacao[] EnvioAutorizacaoResult)
        {
            this.EnvioAutorizacaoResult = EnvioAutorizacaoResult;
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.1")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ServiceModel.MessageContractAttribute(WrapperName = "ObterHorasNaoAtendeAgenda", WrapperNamespace = "http://tempuri.org/", IsWrapped = true)]
    public partial class ObterHorasNaoAtendeAgendaRequest
    {
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = "http://tempuri.org/", Order = 0)]
        public DTODadosLogin dtoDadosLogin;

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = "http://tempuri.org/", Order = 1)]
        public string codigoMedico;

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = "http://tempuri.org/", Order = 2)]
        public System.DateTime dataInicial;

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = "http://tempuri.org/", Order = 3)]
        public System.DateTime dataFinal;

        public ObterHorasNaoAtendeAgendaRequest()
        {
        }

        public ObterHorasNaoAtendeAgendaRequest(DTODadosLogin dtoDadosLogin, string codigoMedico, System.DateTime dataInicial, System.DateTime dataFinal)
        {
            this.dtoDadosLogin = dtoDadosLogin;
            this.codigoMedico = codigoMedico;
            this.dataInicial = dataInicial;
            this.dataFinal = dataFinal;
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.1")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ServiceModel.MessageContractAttribute(WrapperName = "ObterHorasNaoAtendeAgendaResponse", WrapperNamespace = "http://tempuri.org/", IsWrapped = true)]
    public partial class ObterHorasNaoAtendeAgendaResponse
    {
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = "http://tempuri.org/", Order = 0)]
        public int ObterHorasNaoAtendeAgendaResult;

        public ObterHorasNaoAtendeAgendaResponse()
        {
        }

        public ObterHorasNaoAtendeAgendaResponse(int ObterHorasNaoAtendeAgendaResult)
        {
            this.ObterHorasNaoAtendeAgendaResult = ObterHorasNaoAtendeAgendaResult;
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.1")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ServiceModel.MessageContractAttribute(WrapperName = "ConsultaAgenda", WrapperNamespace = "http://tempuri.org/", IsWrapped = true)]
    public partial class ConsultaAgendaRequest
    {
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = "http://tempuri.org/", Order = 0)]
        public DTODadosLogin dtoDadosLogin;

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = "http://tempuri.org/", Order = 1)]
        public string codigoUnidade;

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = "http://tempuri.org/", Order = 2)]
        public string codigoMedico;

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = "http://tempuri.org/", Order = 3)]
        public string codigoExame;

        public ConsultaAgendaRequest()
        {
        }

        public ConsultaAgendaRequest(DTODadosLogin dtoDadosLogin, string codigoUnidade, string codigoMedico, string codigoExame)
        {
            this.dtoDadosLogin = dtoDadosLogin;
            this.codigoUnidade = codigoUnidade;
            this.codigoMedico = codigoMedico;
            this.codigoExame = codigoExame;
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.1")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ServiceModel.MessageContractAttribute(WrapperName = "ConsultaAgendaResponse", WrapperNamespace = "http://tempuri.org/", IsWrapped = true)]
    public partial class ConsultaAgendaResponse
    {
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = "http://tempuri.org/", Order = 0)]
        public DTOConsultaAgenda[] ConsultaAgendaResult;

        public ConsultaAgendaResponse()
        {
        }

        public ConsultaAgendaResponse(DTOConsultaAgenda[] ConsultaAgendaResult)
        {
            this.ConsultaAgendaResult = ConsultaAgendaResult;
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.1")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ServiceModel.MessageContractAttribute(WrapperName="ConfirmacaoRecebimentoAutorizacao", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public partial class ConfirmacaoRecebimentoAutorizacaoRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
        public DTODadosLogin dtoDadosLogin;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=1)]
        public int[] idsAutorizacoesRecebidas;
        
        public ConfirmacaoRecebimentoAutorizacaoRequest() {
        }
        
        public ConfirmacaoRecebimentoAutorizacaoRequest(DTODadosLogin dtoDadosLogin, int[] idsAutorizacoesRecebidas) {
            this.dtoDadosLogin = dtoDadosLogin;
            this.idsAutorizacoesRecebidas = idsAutorizacoesRecebidas;
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.1")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ServiceModel.MessageContractAttribute(WrapperName="ConfirmacaoRecebimentoAutorizacaoResponse", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public partial class ConfirmacaoRecebimentoAutorizacaoResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
        public bool ConfirmacaoRecebimentoAutorizacaoResult;
        
        public ConfirmacaoRecebimentoAutorizacaoResponse() {
        }
        
        public ConfirmacaoRecebimentoAutorizacaoResponse(bool ConfirmacaoRecebimentoAutorizacaoResult) {
            this.ConfirmacaoRecebimentoAutorizacaoResult = ConfirmacaoRecebimentoAutorizacaoResult;
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.1")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ServiceModel.MessageContractAttribute(WrapperName="ConfirmacaoRecebimentoPaciente", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public partial class ConfirmacaoRecebimentoPacienteRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
        public DTODadosLogin dtoDadosLogin;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=1)]
        public int[] idsPacientesRecebidos;
        
        public ConfirmacaoRecebimentoPacienteRequest() {
        }
        
        public ConfirmacaoRecebimentoPacienteRequest(DTODadosLogin dtoDadosLogin, int[] idsPacientesRecebidos) {
            this.dtoDadosLogin = dtoDadosLogin;
            this.idsPacientesRecebidos = idsPacientesRecebidos;
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.1")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ServiceModel.MessageContractAttribute(WrapperName="ConfirmacaoRecebimentoPacienteResponse", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public partial class ConfirmacaoRecebimentoPacienteResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
        public bool ConfirmacaoRecebimentoPacienteResult;
        
        public ConfirmacaoRecebimentoPacienteResponse() {
        }
        
        public ConfirmacaoRecebimentoPacienteResponse(bool ConfirmacaoRecebimentoPacienteResult) {
            this.ConfirmacaoRecebimentoPacienteResult = ConfirmacaoRecebimentoPacienteResult;
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.1")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ServiceModel.MessageContractAttribute(WrapperName="ConfirmacaoRecebimentoAgendamento", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public partial class ConfirmacaoRecebimentoAgendamentoRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
        public DTODadosLogin dtoDadosLogin;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=1)]
        public int[] idsAgendamentosRecebidos;
        
        public ConfirmacaoRecebimentoAgendamentoRequest() {
        }
        
        public ConfirmacaoRecebimentoAgendamentoRequest(DTODadosLogin dtoDadosLogin, int[] idsAgendamentosRecebidos) {
            this.dtoDadosLogin = dtoDadosLogin;
            this.idsAgendamentosRecebidos = idsAgendamentosRecebidos;
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.1")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ServiceModel.MessageContractAttribute(WrapperName="ConfirmacaoRecebimentoAgendamentoResponse", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public partial class ConfirmacaoRecebimentoAgendamentoResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
        public bool ConfirmacaoRecebimentoAgendamentoResult;
        
        public ConfirmacaoRecebimentoAgendamentoResponse() {
        }
        
        public ConfirmacaoRecebimentoAgendamentoResponse(bool ConfirmacaoRecebimentoAgendamentoResult) {
            this.ConfirmacaoRecebimentoAgendamentoResult = ConfirmacaoRecebimentoAgendamentoResult;
        }
    }
}
