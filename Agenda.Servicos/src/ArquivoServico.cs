/*
 * Saves a base64-encoded upload to a disk file for the length of one back-office call. The call
 * attaches the file either to a patient, or to a patient with two appointment ids and a document
 * type. Each method decodes the bytes, writes the file and passes its path and the ids as named
 * parameters through the inherited _interop. It then invokes the named routine and deletes the
 * file. A non-empty "erro" result becomes a SmartExcecao carrying "codErro". The extension goes
 * through ValidarExtensao first, so a type containing path characters fails before anything is
 * written.
 */
using Agenda.Modelo;
using Agenda.Servicos.Interfaces;
using Comum;
using Comum.Interfaces;
using Microsoft.AspNetCore.Http;
using System;
using System.Xml;
using System.IO;

namespace Agenda.Servicos
{
    public class ArquivoServico : BaseServico, IArquivoServico
    {
        public ArquivoServico(IHttpContextAccessor httpContextAccessor) : base(httpContextAccessor, "uof_ws_agendamento")
        {
            
        }

        public void anexar(ArquivoModel model, long paciente)
        {
            string arquivo = string.Empty;
            // A null TipoArquivo passes validation and concatenates as an empty string, so the
            // name then ends in a bare dot.
            arquivo = Funcoes.GerarNomeArquivo(model.NomeArquivo) + "." + ValidarExtensao(model.TipoArquivo);
            // Invalid base64 throws FormatException here, before any parameter is added or any
            // routine invoked.
            File.WriteAllBytes(arquivo, Convert.FromBase64String(model.Arquivo));

            // Only the path is handed over, not the bytes, which is why the write has to come
            // first and the delete has to wait for the invoke.
            _interop.Add("documento", arquivo);
            _interop.Add("PacienteId", paciente);
            // The file is removed as soon as the call returns or throws, so an error reported by
            // the back office does not leave the file on disk.
            try
            {
                _interop.InvokePB("AnexarDocumentos");
            }
            finally
            {
                File.Delete(arquivo);
            }

            string erro = _interop.Get("erro");
            if (!string.IsNullOrEmpty(erro))
            {
                throw new SmartExcecao(_interop.Get("codErro"), erro);
            }
        }

        public void anexarQuest(ArquivoModel model, long agendamentoExterno, long agendamentoSmart, long paciente)
        {
            string arquivo = string.Empty;
            string tipoDocumento = string.Empty;
            arquivo = Funcoes.GerarNomeArquivo(model.NomeArquivo) + "." + ValidarExtensao(model.TipoArquivo);
            tipoDocumento = model.TipoDocumento;
            File.WriteAllBytes(arquivo, Convert.FromBase64String(model.Arquivo));

            _interop.Add("documento", arquivo);
            _interop.Add("PacienteId", paciente);
            _interop.Add("AgendamentoExternoId", agendamentoExterno);
            _interop.Add("AgendamentoSmartId", agendamentoSmart);
            _interop.Add("TipoDocumento", tipoDocumento);
            string json;
            try
            {
                _interop.InvokePB("AnexarQuestionario");
                json = _interop.Get("xml");
            }
            finally
            {
                File.Delete(arquivo);
            }

            string erro = _interop.Get("erro");
            if (!string.IsNullOrEmpty(erro))
            {
                throw new SmartExcecao(_interop.Get("codErro"), erro);
            }
        }

        /// <summary>
        /// Rejects a type that holds any character invalid in file names or either directory
        /// separator. For example, "pdf" comes back unchanged, while "../pdf" throws
        /// ArgumentException because of its '/'.
        /// </summary>
        private static string ValidarExtensao(string tipoArquivo)
        {
            if (tipoArquivo != null
                && (tipoArquivo.IndexOfAny(Path.GetInvalidFileNameChars()) >= 0
                    || tipoArquivo.IndexOf(Path.DirectorySeparatorChar) >= 0
                    || tipoArquivo.IndexOf(Path.AltDirectorySeparatorChar) >= 0))
            {
                throw new ArgumentException("Tipo de arquivo inválido.", nameof(tipoArquivo));
            }
            return tipoArquivo;
        }
    }
}
