/*
 * Exam catalog payload for one institution and unit. Each Exame has a code, sex, integer price,
 * home-collection flag, preparation text, and arrays of restrictions and questionnaires; the
 * classes only hold data.
 */
namespace Agenda.Modelo
{
    public class SolleVioExameModel
    {
        public string codigoInstituicao { get; set; }

        public string codigoUnidade { get; set; }

        public Exame[] exames { set; get; }
    }

    public class Exame
    {
        public string codigoPadrao { get; set; }

        public string sexo { get; set; }

        public int preco { get; set; }

        public bool coletaDomiciliar { get; set; }

        public string preparo { set; get; }

        public Restricao[] restricoes { set; get; }

        public Questionario[] questionarios { set; get; }

    }

    public class Restricao
    {
        /// <summary>
        /// Integer range bounds paired with the restriction text, type and description.
        /// </summary>
        public int valorInicial { get; set; }

        public int valorFinal { get; set; }

        public string restricao { get; set; }

        public string tipo { get; set; }

        public string descricao { get; set; }

    }
}
