/*
 * Both methods are asynchronous and yield strings, one from input text and one from an image path.
 */
using System.Threading.Tasks;

namespace Agenda.Servicos.Interfaces
{
    public interface IQrCodeServico
    {
       Task<string> gerarQrCode(string texto);
       Task<string> enviarQrCodeNuvemBarramento(string caminhoImagem);

    }
}
