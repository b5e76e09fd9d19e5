/*
 * Uploaded file payload: name, file type, document type and content held as a string. validar
 * throws an Exception at the first rule that fails.
 */
using System;

namespace Agenda.Modelo
{
    public class ArquivoModel
    {
        public string NomeArquivo { get; set; }

        public string TipoArquivo { get; set; }

        public string Arquivo { get; set; }

        public string TipoDocumento { get; set; }


        /// <summary>
        /// Checks run in order: name, name length (100 maximum, so 101 characters throw), file
        /// type, then content. TipoDocumento is not checked.
        /// </summary>
        public void validar()
        {
            if (string.IsNullOrWhiteSpace(NomeArquivo))
            {
                throw new Exception("O parâmetro 'nome do arquivo' é obrigatório.");
            }

            if (!string.IsNullOrWhiteSpace(NomeArquivo) && NomeArquivo.Length > 100)
            {
                throw new Exception("O parâmetro 'nome do arquivo' deve ter no máximo 100 dígitos.");
            }

            if (string.IsNullOrWhiteSpace(TipoArquivo))
            {
                throw new Exception("O parâmetro 'tipo do arquivo' é obrigatório.");
            }

            if (string.IsNullOrWhiteSpace(Arquivo))
            {
                throw new Exception("O parâmetro 'arquivo' é obrigatório.");
            }
        }
    }
}
