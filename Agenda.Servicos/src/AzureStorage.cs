/*
 * Stores files as blobs in one Azure Storage container and hands out time-limited read links to
 * them. Both public operations start with GetBlobClientFile, which creates the container if
 * needed, so the connection string and container name are the only setup. An upload tags the blob
 * with a Content-Type derived from its FormatoArquivo value and records the blob's URL in
 * urlLogoTipo. GetTempUrl later signs a read-only SAS for a stored path.
 */
using Azure.Storage.Blobs;
using Azure.Storage.Blobs.Models;
using Azure.Storage.Sas;
using System;
using System.IO;
using System.Threading.Tasks;

namespace Agenda.Servicos
{
    public class AzureStorage : IStorageCloud
    {
        private readonly BlobServiceClient blobServiceClient;
        private readonly string containerName;
        /// <summary>
        /// Public, mutable field that UploadFileAsync sets to the URL of the last blob uploaded
        /// through this instance; it stays null until an upload succeeds.
        /// </summary>
        public string urlLogoTipo;

        public AzureStorage(string connectionString, string containerName)
        {
            blobServiceClient = new BlobServiceClient(connectionString);
            this.containerName = containerName;
        }

        /// <summary>
        /// Returns null when the blob does not exist, otherwise a read-only SAS URL valid until
        /// expiresOn.
        /// </summary>
        public async Task<string> GetTempUrl(string filePath, DateTime expiresOn)
        {
            var blobClient = await GetBlobClientFile(filePath);
            var exists = await blobClient.ExistsAsync();
            if (!exists)
            {
                return null;
            }

            // A SAS can be signed locally only when the client holds the account key, as it does
            // when the connection string carries one; without the key this method throws instead
            // of returning a link.
            if (!blobClient.CanGenerateSasUri)
            {
                throw new Exception("It is possible generate SAS URI for this blob!");
            }

            var sasBuilder = new BlobSasBuilder()
            {
                BlobContainerName = containerName,
                BlobName = blobClient.Name,
                Resource = "b"
            };

            var blobProperties = await blobClient.GetPropertiesAsync();

            sasBuilder.ExpiresOn = expiresOn;
            sasBuilder.SetPermissions(BlobSasPermissions.Read); //Give access to read
            // Copying the stored Content-Type into the SAS makes the service answer the link with
            // that type, e.g. image/png for a blob uploaded as Png.
            sasBuilder.ContentType = blobProperties.Value.ContentType;


            var sasUrl = blobClient.GenerateSasUri(sasBuilder);
            return sasUrl.AbsoluteUri;
        }

        public async Task UploadFileAsync(Stream streamFile, string filePath, FormatoArquivo fileType)
        {
            if (string.IsNullOrEmpty(filePath))
            {
                throw new Exception("Invalid file path");
            }

            if (fileType.Equals(FormatoArquivo.Invalid))
            {
                throw new Exception("Invalid file type");
            }

            var blobClient = await GetBlobClientFile(filePath);
            var blobHttpHeaders = GetHttpHeaders(fileType);

            // Catches any format that GetHttpHeaders leaves unmapped, so no blob is written
            // without a Content-Type.
            if (string.IsNullOrEmpty(blobHttpHeaders.ContentType))
            {
                throw new Exception("Invalid file type");
            }

            await blobClient.UploadAsync(streamFile, blobHttpHeaders);
            urlLogoTipo = blobClient.Uri.OriginalString;
        }


        private async Task<BlobClient> GetBlobClientFile(string filePath)
        {
            var containerClient = blobServiceClient.GetBlobContainerClient(containerName);
            // Runs on every call and costs one request each time; an existing container is left as
            // it is.
            await containerClient.CreateIfNotExistsAsync();

            return containerClient.GetBlobClient(filePath);
        }

        private BlobHttpHeaders GetHttpHeaders(FormatoArquivo formatoArquivo)
        {
            var blobHttpHeaders = new BlobHttpHeaders();
            string contentType = string.Empty;


            // The lower-cased enum name builds the type: Png gives "image/png", Bmp gives
            // "image/bmp", Pdf gives "application/pdf". Any other value, such as Invalid, leaves
            // contentType empty.
            switch (formatoArquivo)
            {
                case FormatoArquivo.Png:
                case FormatoArquivo.Jpg:
                case FormatoArquivo.Jpeg:
                case FormatoArquivo.Bmp:
                    contentType = "image/" + formatoArquivo.ToString().ToLowerInvariant();
                    break;
                case FormatoArquivo.Pdf:
                    contentType = "application/" + formatoArquivo.ToString().ToLowerInvariant();
                    break;
            }

            blobHttpHeaders.ContentType = contentType;

            return blobHttpHeaders;
        }

    }
}
