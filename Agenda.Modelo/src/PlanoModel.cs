/*
 * A plan, with ConvenioId pointing back to the convenio it belongs to.
 */
namespace Agenda.Modelo
{
    public class PlanoModel
    {
        public string Id { get; set; }
        public string ConvenioId { get; set; }
        public string Nome { get; set; }
        public string Descricao { get; set; }
    }
}
