/*
 * Each getter other than Logradouro passes the stored text through SubstringOutOfBound, so the
 * full value a caller sets stays in the field and only what is read back is cut. UnidadeModel
 * holds one of these as its Endereco.
 */
namespace Agenda.Modelo
{
    /// <summary>
    /// Unit address whose text fields, Logradouro aside, are cut to fixed widths when read. Null or
    /// blank values come back as stored.
    /// </summary>
    public class EnderecoModel
    {
        private string _logradouro;
        private string _nome;
        private string _numero;
        private string _complemento;
        private string _bairro;
        private string _cep;
        private string _cidade;
        private string _uf;
        private string _telefone;
        public string Logradouro
        {
            get => _logradouro;
            set => _logradouro = value;
        }
        /// <summary>
        /// Setting a 50-character Nome keeps all 50 in _nome, and the getter returns the first 40.
        /// </summary>
        public string Nome
        {
            get => _nome.SubstringOutOfBound(0, 40);
            set => _nome = value;
        }
        public string Numero
        {
            get => _numero.SubstringOutOfBound(0, 10);
            set => _numero = value;
        }
        public string Complemento
        {
            get => _complemento.SubstringOutOfBound(0, 40);
            set => _complemento = value;
        }
        public string Bairro
        {
            get => _bairro.SubstringOutOfBound(0, 20);
            set => _bairro = value;
        }
        public string Cep
        {
            get => _cep.SubstringOutOfBound(0, 9);
            set => _cep = value;
        }
        public string Cidade
        {
            get => _cidade.SubstringOutOfBound(0, 25);
            set => _cidade = value;
        }
        /// <summary>
        /// UF keeps two characters, so a stored "SPX" reads as "SP".
        /// </summary>
        public string UF
        {
            get => _uf.SubstringOutOfBound(0, 2);
            set => _uf = value;
        }
        /// <summary>
        /// Telefone is read back at most 14 characters; a value of 14 or fewer comes back
        /// unchanged.
        /// </summary>
        public string Telefone
        {
            get => _telefone.SubstringOutOfBound(0, 14);
            set => _telefone = value;
        }
    }
}
