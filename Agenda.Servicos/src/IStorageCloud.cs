/*
 * Cloud storage contract: upload a stream to a path with its format, or get a temporary URL for a
 * stored path.
 */
using System;
using System.IO;
using System.Threading.Tasks;

namespace Agenda.Servicos
{
    public interface IStorageCloud
    {
        Task UploadFileAsync(Stream streamFile, string filePath, FormatoArquivo fileType);
        Task<string> GetTempUrl(string filePath, DateTime expiresOn);
    }
}
