/*
 * Professional record whose getters cut the stored text to 10 characters for the id and council
 * number, 50 for the description, 15 for the council type and 2 for UF. Null or blank values are
 * left as stored.
 */
namespace Agenda.Modelo
{
    public class ProfissionalModel
    {
        private string _profissionalId;
        private string _profissionalDescricao;
        private string _conselhoTipo;
        private string _conselhoNumero;
        private string _conselhoUF;
        public string ProfissionalId
        {
            get => _profissionalId.SubstringOutOfBound(0, 10);
            set => _profissionalId = value;
        }
        public string ProfissionalDescricao
        {
            get => _profissionalDescricao.SubstringOutOfBound(0, 50);
            set => _profissionalDescricao = value;
        }
        public string ConselhoTipo
        {
            // A council type of 20 characters reads back as its first 15, while the field keeps
            // all 20.
            get => _conselhoTipo.SubstringOutOfBound(0, 15);
            set => _conselhoTipo = value;
        }
        public string ConselhoNumero
        {
            get => _conselhoNumero.SubstringOutOfBound(0, 10);
            set => _conselhoNumero = value;
        }
        public string ConselhoUF
        {
            get => _conselhoUF.SubstringOutOfBound(0, 2);
            set => _conselhoUF = value;
        }
    }
}
