namespace Comum.Interfaces
{
    /// <summary>
    /// Marks the services that call the back office.
    /// </summary>
    public interface IBaseServico
    {
    }
}
