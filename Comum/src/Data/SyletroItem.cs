using ServiceReference1;

namespace Comum.Data.Domain
{
    /// <summary>
    /// Base of the items sent to Syletro; the controllers fill DtoLogin from the query.
    /// </summary>
    public abstract class SyletroItem
    {
        public DTODadosLogin DtoLogin { get; set; }
    }
}
