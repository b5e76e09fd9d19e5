/*
 * Validates a patient user record field by field and sends it to a backend procedure. It then
 * copies the new id and two hash values back into the same Usuario object. Each failed rule throws
 * SmartExcecao with a field code such as "USRCPF", and the first failing rule wins. As a result,
 * the backend is called only when every check passes. Each public method calls the procedure that
 * shares its own method name, read by reflection, so renaming a method changes which procedure
 * runs.
 */
using Agenda.Modelo;
using Agenda.Servicos.Interfaces;
using Comum;
using Microsoft.AspNetCore.Http;
using System;
using System.Reflection;


namespace Agenda.Servicos
{
    /// <summary>
    /// Registers and activates patients as users through the "zentaria_ws_paciente" backend.
    /// </summary>
    public class UsuarioServico : BaseServico, IUsuarioServico
    {
        #region Construtores
        public UsuarioServico(IHttpContextAccessor httpContextAccessor) : base(httpContextAccessor, "zentaria_ws_paciente")
        { }
        #endregion

        #region Métodos Públicos
        public void CriarUsuario(Usuario usuario)
        {
            RegexUtilities valida = new RegexUtilities();

            // E-mail is required and must pass IsValidEmail only when AtivarUsuarioPorEmail is
            // exactly "S"; for any other value it is not checked.
            if (usuario.AtivarUsuarioPorEmail == "S")
            {
                if (string.IsNullOrWhiteSpace(usuario.Email))
                {
                    throw new SmartExcecao("USREMAIL", "Endereço de e-mail é obrigatório.");
                }

                if (!valida.IsValidEmail(usuario.Email))
                {
                    throw new SmartExcecao("USREMAIL", "Endereço de e-mail não é válido.");
                }
            }

            if (string.IsNullOrWhiteSpace(usuario.Senha))
            {
                // A missing password is filled with the first 8 characters of a new GUID, which
                // are eight hex digits. This changes the caller's object.
                usuario.Senha = Guid.NewGuid().ToString().Substring(0, 8);
            }

            if (string.IsNullOrWhiteSpace(usuario.Nome))
            {
                throw new SmartExcecao("USRNOME", "Campo Nome é obrigatório.");
            }

            if (!usuario.Nascimento.HasValue)
            {
                throw new SmartExcecao("USRNASCIMENTO", "Campo Nascimento inválido.");
            }

            // Only the single letters "M" or "F" pass, and the check is case-sensitive: "MF" fails
            // the length test and "m" fails Contains.
            if (string.IsNullOrWhiteSpace(usuario.Sexo) || (usuario.Sexo.Length != 1 || !"MF".Contains(usuario.Sexo)))
            {
                throw new SmartExcecao("USRSEXO", "Campo Sexo inválido.");
            }

            if (string.IsNullOrWhiteSpace(usuario.CPF) || !valida.IsValidCpf(usuario.CPF))
            {
                throw new SmartExcecao("USRCPF", "CPF inválido.");
            }

            // These are optional length caps: RG up to 12 characters, street 100, district 40, CEP
            // 9, city 20 and state 2. Blank values skip the check.
            if (!string.IsNullOrWhiteSpace(usuario.RG) && usuario.RG.Length > 12)
            {
                throw new SmartExcecao("USRRG", "RG inválido. Tamanho máximo excedido.");
            }

            if (!string.IsNullOrWhiteSpace(usuario.Endereco.Logradouro) && usuario.Endereco.Logradouro.Length > 100)
            {
                throw new SmartExcecao("USRLOGRADOURO", "Logradouro inválido. Tamanho máximo excedido.");
            }

            if (!string.IsNullOrWhiteSpace(usuario.Endereco.Bairro) && usuario.Endereco.Bairro.Length > 40)
            {
                throw new SmartExcecao("USRBAIRRO", "Bairro inválido. Tamanho máximo excedido.");
            }

            if (!string.IsNullOrWhiteSpace(usuario.Endereco.CEP) && usuario.Endereco.CEP.Length > 9)
            {
                throw new SmartExcecao("USRCEP", "CEP inválido. Tamanho máximo excedido.");
            }

            if (!string.IsNullOrWhiteSpace(usuario.Endereco.Cidade) && usuario.Endereco.Cidade.Length > 20)
            {
                throw new SmartExcecao("USRCIDADE", "Cidade inválido. Tamanho máximo excedido.");
            }

            if (!string.IsNullOrWhiteSpace(usuario.Endereco.Estado) && usuario.Endereco.Estado.Length > 2)
            {
                throw new SmartExcecao("USRESTADO", "Estado inválido. Tamanho máximo excedido.");
            }

            if (!string.IsNullOrWhiteSpace(usuario.Telefone) && !valida.IsValidTelefone(usuario.Telefone))
            {
                throw new SmartExcecao("USRTELEFONE", "Telefone inválido");
            }

            if (!string.IsNullOrWhiteSpace(usuario.Celular) && !valida.IsValidTelefone(usuario.Celular))
            {
                throw new SmartExcecao("USRCELULAR", "Celular inválido");
            }

            // Whatsapp, when given, must be exactly "S" or "N".
            if (!string.IsNullOrWhiteSpace(usuario.Whatsapp) && (usuario.Whatsapp.Length != 1 || !"SN".Contains(usuario.Whatsapp)))
            {
                throw new SmartExcecao("USRWHATSAPP", "Campo Whatsapp inválido.");
            }

            // ConvenioId is required and at most 3 characters; PlanoId and MatriculaId below are
            // optional, capped at 3 and 30.
            if (string.IsNullOrWhiteSpace(usuario.ConvenioId) || usuario.ConvenioId.Length > 3)
            {
                throw new SmartExcecao("USRCONVENIO", "Campo ConvenioId inválido.");
            }

            if (!string.IsNullOrWhiteSpace(usuario.PlanoId) && usuario.PlanoId.Length > 3)
            {
                throw new SmartExcecao("USRPLANO", "Campo PlanoId inválido.");
            }

            if (!string.IsNullOrWhiteSpace(usuario.MatriculaId) && usuario.MatriculaId.Length > 30)
            {
                throw new SmartExcecao("USRMATRICULA", "Campo MatriculaId inválido.");
            }

            // The procedure name is this method's own name, "CriarUsuario", and the whole usuario
            // object is passed.
            _interop.InvokePB(MethodInfo.GetCurrentMethod().Name, usuario, true);

            // int.Parse throws FormatException if the "id" output is empty or not numeric, leaving
            // HashEmail and HashData unset.
            usuario.UsuarioId = int.Parse(_interop.Get("id"));
            usuario.HashEmail = _interop.Get("hash_email");
            usuario.HashData = _interop.Get("hash_data");
        }

        public void AtivarUsuario(long id, string email, string data)
        {
            // Adds id, email and data as inputs, then calls the procedure named "AtivarUsuario";
            // no output is read back.
            _interop.Add("id", id);
            _interop.Add("email", email);
            _interop.Add("data", data);
            _interop.InvokePB(MethodInfo.GetCurrentMethod().Name);
        }

        public void ConsultarUsuarios(string cpf, string email, string celular)
        {
            // Calls the procedure named "ConsultarUsuarios" with three inputs; the method returns
            // nothing and reads no outputs.
            _interop.Add("cpf", cpf);
            _interop.Add("email", email);
            _interop.Add("celular", celular);
            _interop.InvokePB(MethodInfo.GetCurrentMethod().Name);
        }
        #endregion
    }
}
