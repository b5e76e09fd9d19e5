/*
 * Specialty id and description, stored as given and read back cut to 3 and 100 characters by
 * SubstringOutOfBound; an id "1234" reads as "123".
 */
namespace Agenda.Modelo
{
    public class EspecialidadeModel
    {
        private string _especialidadeId;
        private string _especialidadeDescricao;
        public string EspecialidadeId
        {
            get => _especialidadeId.SubstringOutOfBound(0, 3);
            set => _especialidadeId = value;
        }
        public string EspecialidadeDescricao
        {
            get => _especialidadeDescricao.SubstringOutOfBound(0, 100);
            set => _especialidadeDescricao = value;
        }
    }
}
