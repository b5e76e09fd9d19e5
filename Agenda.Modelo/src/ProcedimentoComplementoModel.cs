/*
 * Procedure record with extra detail. The id, description and TUSS code are read back cut to 8, 60
 * and 10 characters, as in ProcedimentoModel. Restricoes groups limits by convenio, sex, weight,
 * height and age. Every limit is kept as text, so any numeric comparison has to parse it first.
 */
using System.Xml.Serialization;

namespace Agenda.Modelo
{
    public class ProcedimentoComplementoModel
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
        public string CodigoTuss
        {
            get => _codigoTuss.SubstringOutOfBound(0, 10);
            set => _codigoTuss = value;
        }
        public string PrazoResultado { get; set; }
        public ProcedimentoComplementoLimites Restricoes { get; set; }
    }

    /// <summary>
    /// Each of the three range objects stays null until set, since no constructor creates them.
    /// </summary>
    public class ProcedimentoComplementoLimites
    {
        public string Convenio { get; set; }
        public string Sexo { get; set; }
        public ProcedimentoComplementoPeso Peso { get; set; }
        public ProcedimentoComplementoAltura Altura { get; set; }
        public ProcedimentoComplementoIdade Idade { get; set; }
    }

    public class ProcedimentoComplementoPeso
    {
        public string Minimo { get; set; }
        public string Maximo { get; set; }
    }

    public class ProcedimentoComplementoAltura
    {
        public string Minimo { get; set; }
        public string Maximo { get; set; }
    }

    /// <summary>
    /// Age has its own TipoMinimo and TipoMaximo beside each bound, unlike weight and height.
    /// </summary>
    public class ProcedimentoComplementoIdade
    {
        public string Minimo { get; set; }
        public string TipoMinimo { get; set; }
        public string Maximo { get; set; }
        public string TipoMaximo { get; set; }
    }
}
