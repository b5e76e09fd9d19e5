using Comum.Data.Domain;
using System;

namespace Comum.Data.VO
{
    /// <summary>
    /// One convenio to register in Syletro, as the API receives it.
    /// </summary>
    public class ConvenioSyletro : SyletroItem
    {
        public string CodigoConvenio { get; set; }
        public string Descricao { get; set; }
        public string Cnpj { get; set; }
        public string Ans { get; set; }
        public int QtdDiasPedido { get; set; }
        public bool Particular { get; set; }
        public bool Bloqueado { get; set; }
        public string InstrucoesConvenio { get; set; }
    }

    /// <summary>
    /// One plano to register in Syletro, as the API receives it.
    /// </summary>
    public class PlanoSyletro : SyletroItem
    {
        public string CodigoConvenio { get; set; }
        public string CodigoPlano { get; set; }
        public string Descricao { get; set; }
        public bool Bloqueado { get; set; }
    }

    /// <summary>
    /// One especialidade to register in Syletro, as the API receives it.
    /// </summary>
    public class EspecialidadeSyletro : SyletroItem
    {
        public string CodigoEspecialidade { get; set; }
        public string Descricao { get; set; }
        public bool Bloqueado { get; set; }
    }

    /// <summary>
    /// One medico to register in Syletro, as the API receives it.
    /// </summary>
    public class MedicoSyletro : SyletroItem
    {
        public string CodigoMedico { get; set; }
        public string Nome { get; set; }
        public int Sexo { get; set; }
        public string Crm { get; set; }
        public string Estado { get; set; }
        public string CodigoEspecialidade { get; set; }
        public string DescricaoEspecialidade { get; set; }
        public int TipoMedico { get; set; }
        public string DddTelefoneResidencial { get; set; }
        public string TelefoneResidencial { get; set; }
        public string DddTelefoneComercial { get; set; }
        public string TelefoneComercial { get; set; }
        public string DddTelefoneRecado { get; set; }
        public string TelefoneRecado { get; set; }
        public string DddCelular { get; set; }
        public string Celular { get; set; }
        public bool Bloqueado { get; set; }
        public string Conselho { get; set; }
    }

    /// <summary>
    /// One exame to register in Syletro, as the API receives it.
    /// </summary>
    public class ExameSyletro : SyletroItem
    {
        public string CodigoExame { get; set; }
        public string Descricao { get; set; }
        public int Agendavel { get; set; }
        public string CodigoEspecialidade { get; set; }
        public string Mnemonico { get; set; }
        public string IdadeMaxima { get; set; }
        public string IdadeMinima { get; set; }
        public int Restricao { get; set; }
        public int ColetaDomiciliar { get; set; }
        public int TipoEntrega { get; set; }
        public int DiasEntrega { get; set; }
        public string Instrucao { get; set; }
        public bool Bloqueado { get; set; }
    }

    /// <summary>
    /// One sinonimo to register in Syletro, as the API receives it.
    /// </summary>
    public class SinonimoSyletro : SyletroItem
    {
        public string CodigoExame { get; set; }
        public string CodigoSinonimo { get; set; }
        public string DescricaoSinonimo { get; set; }
        public bool Exclusao { get; set; }
    }

    /// <summary>
    /// One unidade to register in Syletro, as the API receives it.
    /// </summary>
    public class UnidadeSyletro : SyletroItem
    {
        public string CodigoUnidade { get; set; }
        public string DescricaoUnidade { get; set; }
        public bool Bloqueado { get; set; }
    }

    /// <summary>
    /// One paciente to register in Syletro, as the API receives it.
    /// </summary>
    public class PacienteSyletro : SyletroItem
    {
        public int CodigoPaciente { get; set; }
        public string Nome { get; set; }
        public int Sexo { get; set; }
        public int TipoDocumento { get; set; }
        public string Cpf { get; set; }
        public string Rg { get; set; }
        public decimal Peso { get; set; }
        public decimal Altura { get; set; }
        public DateTime DataNascimento { get; set; }
        public string Matricula { get; set; }
        public string CodigoConvenio { get; set; }
        public string CodigoPlano { get; set; }
        public string TitularResponsavel { get; set; }
        public string Email { get; set; }
        public string DddTelefone { get; set; }
        public int? Telefone { get; set; }
        public string DddCelular { get; set; }
        public int? Celular { get; set; }
        public string Cep { get; set; }
        public string Endereco { get; set; }
        public string Uf { get; set; }
        public string Cidade { get; set; }
        public string Bairro { get; set; }
        public string Numero { get; set; }
        public string Complemento { get; set; }
        public string Referencia { get; set; }
        public string Depara { get; set; }
        public string Ocorrencia { get; set; }
        public bool Bloqueado { get; set; }
        public string SenhaAutoAgendamentoSmart { get; set; }
    }
}
