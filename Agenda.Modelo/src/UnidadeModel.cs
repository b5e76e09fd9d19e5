/*
 * Unit with an id and description read back cut to 3 and 40 characters; the constructor creates an
 * empty EnderecoModel so address fields can be set at once.
 */
namespace Agenda.Modelo
{
    public class UnidadeModel
    {
        public UnidadeModel()
        {
            this.Endereco = new EnderecoModel();
        }

        private string _unidadeId;
        private string _unidadeDescricao;
        public string UnidadeId
        {
            get => _unidadeId.SubstringOutOfBound(0, 3);
            set => _unidadeId = value;
        }
        public string UnidadeDescricao
        {
            get => _unidadeDescricao.SubstringOutOfBound(0, 40);
            set => _unidadeDescricao = value;
        }
        public EnderecoModel Endereco { get; set; }
    }
}
