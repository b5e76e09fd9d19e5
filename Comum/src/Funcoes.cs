using System;
using System.IO;

namespace Comum
{
    public static class Funcoes
    {
        /// <summary>
        /// Unique file name without extension: the original name's letters and digits, then the
        /// time and a random part, e.g. "exame_20261213184500123_3f2a9c1b".
        /// </summary>
        public static string GerarNomeArquivo(string nomeOriginal)
        {
            string nome = Path.GetFileNameWithoutExtension(nomeOriginal ?? "");
            nome = new string(Array.FindAll(nome.ToCharArray(), char.IsLetterOrDigit));
            return (nome.Length > 0 ? nome + "_" : "") + DateTime.Now.ToString("yyyyMMddHHmmssfff")
                + "_" + Guid.NewGuid().ToString("N").Substring(0, 8);
        }
    }
}
