using Agenda.Servicos.Interfaces;
using Comum;
using Microsoft.AspNetCore.Http;
using QRCoder;
using System;
using System.Drawing;
using System.IO;
using System.Threading.Tasks;
using static QRCoder.QRCodeGenerator;

namespace Agenda.Servicos
{
    /// <summary>
    /// Builds QR code images, stores them through the backend's cloud storage and returns the
    /// resulting URL.
    /// </summary>
    public class QrCodeServico : BaseServico, IQrCodeServico
    {
        private SolleVioBarramento _solleVioBarramento;

        public QrCodeServico(IHttpContextAccessor httpContextAccessor)
            : base(httpContextAccessor, "zentaria_ws_agendamento")
        {
            // Called at construction as well; enviarQrCodeNuvemBarramento calls it again before
            // reading the settings.
            _interop.InvokePB("GetConfigs");
        }


        /// <summary>
        /// Never throws: any failure is written to the console and gives null in place of a URL.
        /// </summary>
        public async Task<string> gerarQrCode(string texto)
        {
            try
            {

                string pastaTemporaria = @"c:/smart/temp/";
                // The text becomes part of the file name, with each character that a file name
                // cannot hold (such as the slashes of a link) turned into "_"; the check below keeps
                // the path in the temp folder.
                string caminhoImagemQrCode = pastaTemporaria + "qrcodeGerado_" + string.Join("_", texto.Split(Path.GetInvalidFileNameChars())) + ".png";

                string pastaTemporariaCompleta = Path.GetFullPath(pastaTemporaria);
                string caminhoImagemCompleto = Path.GetFullPath(caminhoImagemQrCode);
                if (!caminhoImagemCompleto.StartsWith(pastaTemporariaCompleta, StringComparison.OrdinalIgnoreCase))
                {
                    throw new ArgumentException("Texto inválido para o nome do arquivo do QR Code.");
                }
                using (QRCodeGenerator qrGenerator = new QRCodeGenerator())
                using (QRCode qrCode = new QRCode(qrGenerator.CreateQrCode(texto, ECCLevel.Q)))
                using (Bitmap qrCodeImage = qrCode.GetGraphic(20))
                {
                    qrCodeImage.Save(caminhoImagemQrCode, System.Drawing.Imaging.ImageFormat.Png);
                }

                string url = await enviarQrCodeNuvemBarramento(caminhoImagemQrCode);

                // The local file is removed only after the upload returns; if an exception occurs
                // first the file is left behind.
                if (System.IO.File.Exists(caminhoImagemQrCode))
                {
                    System.IO.File.Delete(caminhoImagemQrCode);
                }

                return url;
            }
            catch (Exception ex)
            {
                Console.WriteLine("Erro ao gerar o QRCODE: " + ex.Message);
                return null;
            }
        }

        /// <summary>
        /// Reads the endpoint and credentials from the backend's GetConfigs output each call, then
        /// fetches a token before uploading.
        /// </summary>
        public async Task<string> enviarQrCodeNuvemBarramento(string caminhoImagem)
        {
            _interop.InvokePB("GetConfigs");

            _solleVioBarramento = new SolleVioBarramento(_interop.Get("uri"), _interop.Get("scope"), _interop.Get("clientId"), _interop.Get("clientSecret"), _interop.Get("pxSubscriptionKey"));

            // GetToken is outside the try, so a token failure propagates to the caller (which
            // gerarQrCode turns into null).
            _solleVioBarramento.GetToken();

            try
            {
                System.Console.WriteLine("Enviando QRCODE para nuvem...");
                string url = await _solleVioBarramento.ArmazenarImagem(caminhoImagem);
                return url;
            }
            catch (Exception ex)
            {
                System.Console.WriteLine("Erro no envio do QRCODE para nuvem: " + ex.Message);
                return null;
            }

        }
    }
}
