/*
 * Procedure id, description and TUSS code, stored as given and read back cut to 8, 60 and 10
 * characters; an id "123456789" reads as "12345678".
 */
using System.Xml.Serialization;

namespace Agenda.Modelo
{
    public class ProcedimentoModel
    {
        private string _procedimentoId;
        private string _procedimentoDescricao;
        private string _codigoTuss;
        public string ProcedimentoId
        {
            get => _procedimentoId.SubstringOutOfBound(0, 8);
            set => _procedimentoId = value;
        }
        public string ProcedimentoDescricao
        {
            get => _procedimentoDescricao.SubstringOutOfBound(0, 60);
            set => _procedimentoDescricao = value;
        }
        /// <summary>
        /// A null code reads back as null.
        /// </summary>
        public string CodigoTuss
        {
            get => _codigoTuss.SubstringOutOfBound(0, 10);
            set => _codigoTuss = value;
        }
    }
}
