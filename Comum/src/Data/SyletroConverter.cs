/*
 * Each converter maps a list of API items one to one onto request messages of the Syletro service,
 * copying every field by name and carrying the item's DtoLogin into dtoDadosLogin. All of them
 * work the same way: ParseList runs a LINQ Select and then ToList. So the result has the input's
 * count and order, an empty list gives an empty list, and a null list throws
 * ArgumentNullException. They keep no state and validate nothing, so values reach the requests
 * exactly as received.
 */
using Comum.Data.VO;
using ServiceReference1;
using System.Collections.Generic;
using System.Linq;

namespace Comum.Data.Data.Converters
{
    /// <summary>
    /// Turns the received convenios into CadastroRequest messages of the Syletro service.
    /// </summary>
    public class ConvenioSyletroConverter
    {
        /// <summary>
        /// A null element throws NullReferenceException when its fields are read, and because
        /// ToList runs at once, the whole call fails and no partial list is returned.
        /// </summary>
        public List<CadastroConvenioRequest> ParseList(List<ConvenioSyletro> lista)
        {
            // Codes, CNPJ, ANS and instructions are copied unchanged, including blank or null
            // ones; for example, two convenios in give two requests out, in the same order.
            return lista.Select(i => new CadastroConvenioRequest
            {
                dtoDadosLogin = i.DtoLogin,
                codigoConvenio = i.CodigoConvenio,
                descricao = i.Descricao,
                cnpj = i.Cnpj,
                ans = i.Ans,
                qtdDiasPedido = i.QtdDiasPedido,
                particular = i.Particular,
                bloqueado = i.Bloqueado,
                instrucoesConvenio = i.InstrucoesConvenio
            }).ToList();
        }
    }

    /// <summary>
    /// Turns the received planos into CadastroRequest messages of the Syletro service.
    /// </summary>
    public class PlanoSyletroConverter
    {
        /// <summary>
        /// Each plano carries its CodigoConvenio as a plain code; nothing here checks that a
        /// convenio with that code exists or was sent first.
        /// </summary>
        public List<CadastroPlanoRequest> ParseList(List<PlanoSyletro> lista)
        {
            return lista.Select(i => new CadastroPlanoRequest
            {
                dtoDadosLogin = i.DtoLogin,
                codigoConvenio = i.CodigoConvenio,
                codigoPlano = i.CodigoPlano,
                descricao = i.Descricao,
                bloqueado = i.Bloqueado
            }).ToList();
        }
    }

    /// <summary>
    /// Turns the received especialidades into CadastroRequest messages of the Syletro service.
    /// </summary>
    public class EspecialidadeSyletroConverter
    {
        /// <summary>
        /// An item whose DtoLogin was never set still converts, and its request then carries null
        /// login data.
        /// </summary>
        public List<CadastroEspecialidadeRequest> ParseList(List<EspecialidadeSyletro> lista)
        {
            return lista.Select(i => new CadastroEspecialidadeRequest
            {
                dtoDadosLogin = i.DtoLogin,
                codigoEspecialidade = i.CodigoEspecialidade,
                descricao = i.Descricao,
                bloqueado = i.Bloqueado
            }).ToList();
        }
    }

    /// <summary>
    /// Turns the received medicos into CadastroRequest messages of the Syletro service.
    /// </summary>
    public class MedicoSyletroConverter
    {
        public List<CadastroMedicoRequest> ParseList(List<MedicoSyletro> lista)
        {
            // Sexo and TipoMedico pass as the integers received, with no range check. The four
            // phones travel as separate area-code and number pairs: residencial, comercial, recado
            // and celular.
            return lista.Select(i => new CadastroMedicoRequest
            {
                dtoDadosLogin = i.DtoLogin,
                codigoMedico = i.CodigoMedico,
                nome = i.Nome,
                sexo = i.Sexo,
                crm = i.Crm,
                estado = i.Estado,
                codigoEspecialidade = i.CodigoEspecialidade,
                descricaoEspecialidade = i.DescricaoEspecialidade,
                tipoMedico = i.TipoMedico,
                dddTelefoneResidencial = i.DddTelefoneResidencial,
                telefoneResidencial = i.TelefoneResidencial,
                dddTelefoneComercial = i.DddTelefoneComercial,
                telefoneComercial = i.TelefoneComercial,
                dddTelefoneRecado = i.DddTelefoneRecado,
                telefoneRecado = i.TelefoneRecado,
                dddCelular = i.DddCelular,
                celular = i.Celular,
                bloqueado = i.Bloqueado,
                conselho = i.Conselho
            }).ToList();
        }
    }

    /// <summary>
    /// Turns the received exames into CadastroRequest messages of the Syletro service.
    /// </summary>
    public class ExameSyletroConverter
    {
        /// <summary>
        /// IdadeMinima and IdadeMaxima are strings, so no age range is checked here; a minimum of
        /// 60 with a maximum of 18 still converts as given.
        /// </summary>
        public List<CadastroExameRequest> ParseList(List<ExameSyletro> lista)
        {
            return lista.Select(i => new CadastroExameRequest
            {
                dtoDadosLogin = i.DtoLogin,
                codigoExame = i.CodigoExame,
                descricao = i.Descricao,
                agendavel = i.Agendavel,
                codigoEspecialidade = i.CodigoEspecialidade,
                mnemonico = i.Mnemonico,
                idadeMaxima = i.IdadeMaxima,
                idadeMinima = i.IdadeMinima,
                restricao = i.Restricao,
                coletaDomiciliar = i.ColetaDomiciliar,
                tipoEntrega = i.TipoEntrega,
                diasEntrega = i.DiasEntrega,
                instrucao = i.Instrucao,
                bloqueado = i.Bloqueado
            }).ToList();
        }
    }

    /// <summary>
    /// Turns the received sinonimos into CadastroRequest messages of the Syletro service.
    /// </summary>
    public class SinonimoSyletroConverter
    {
        public List<CadastroSinonimoRequest> ParseList(List<SinonimoSyletro> lista)
        {
            // Exclusao is copied as a flag like the other fields, so items with it true or false
            // convert alike.
            return lista.Select(i => new CadastroSinonimoRequest
            {
                dtoDadosLogin = i.DtoLogin,
                codigoExame = i.CodigoExame,
                codigoSinonimo = i.CodigoSinonimo,
                descricaoSinonimo = i.DescricaoSinonimo,
                exclusao = i.Exclusao
            }).ToList();
        }
    }

    /// <summary>
    /// Turns the received unidades into CadastroRequest messages of the Syletro service.
    /// </summary>
    public class UnidadeSyletroConverter
    {
        public List<CadastroUnidadeRequest> ParseList(List<UnidadeSyletro> lista)
        {
            // Only the code, the description and the blocked flag are set for a unidade.
            return lista.Select(i => new CadastroUnidadeRequest
            {
                dtoDadosLogin = i.DtoLogin,
                codigoUnidade = i.CodigoUnidade,
                descricaoUnidade = i.DescricaoUnidade,
                bloqueado = i.Bloqueado
            }).ToList();
        }
    }

    /// <summary>
    /// Turns the received pacientes into CadastroRequest messages of the Syletro service.
    /// </summary>
    public class PacienteSyletroConverter
    {
        /// <summary>
        /// Telefone and Celular are nullable ints, so a phone the item left unset reaches the
        /// request as null. DataNascimento, Peso and Altura are value types, so when unset they
        /// arrive as their defaults.
        /// </summary>
        public List<CadastroPacienteRequest> ParseList(List<PacienteSyletro> lista)
        {
            // Address parts, contact data and the convenio and plano codes are all copied as
            // received; CodigoConvenio and CodigoPlano are not checked against the convenios and
            // planos converted above.
            return lista.Select(i => new CadastroPacienteRequest
            {
                dtoDadosLogin = i.DtoLogin,
                codigoPaciente = i.CodigoPaciente,
                nome = i.Nome,
                sexo = i.Sexo,
                tipoDocumento = i.TipoDocumento,
                cpf = i.Cpf,
                rg = i.Rg,
                peso = i.Peso,
                altura = i.Altura,
                dataNascimento = i.DataNascimento,
                matricula = i.Matricula,
                codigoConvenio = i.CodigoConvenio,
                codigoPlano = i.CodigoPlano,
                titularResponsavel = i.TitularResponsavel,
                email = i.Email,
                dddTelefone = i.DddTelefone,
                telefone = i.Telefone,
                dddCelular = i.DddCelular,
                celular = i.Celular,
                cep = i.Cep,
                endereco = i.Endereco,
                uf = i.Uf,
                cidade = i.Cidade,
                bairro = i.Bairro,
                numero = i.Numero,
                complemento = i.Complemento,
                referencia = i.Referencia,
                depara = i.Depara,
                ocorrencia = i.Ocorrencia,
                bloqueado = i.Bloqueado,
                SenhaAutoAgendamentoSmart = i.SenhaAutoAgendamentoSmart
            }).ToList();
        }
    }
}
