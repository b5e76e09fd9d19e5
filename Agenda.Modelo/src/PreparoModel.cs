/*
 * Preparation text for one procedure; the id reads back at most 8 characters, while the
 * description is returned whole however long it is.
 */
namespace Agenda.Modelo
{
    public class PreparoModel
    {
        private string _procedimentoId;
        private string _preparoDescricao;
        public string ProcedimentoId
        {
            get => _procedimentoId.SubstringOutOfBound(0, 8);
            set => _procedimentoId = value;
        }
        public string PreparoDescricao
        {
            get => _preparoDescricao;
            set => _preparoDescricao = value;
        }
    }
}
