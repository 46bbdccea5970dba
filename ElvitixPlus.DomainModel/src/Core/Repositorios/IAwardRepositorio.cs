namespace ElvitixPlus.DomainModel.Core.Repositorios
{
    using ElvitixPlus.DomainModel.Catalogos;

    /// <summary>
    /// Interface for CATT_AWARD repository.
    /// </summary>
    public interface IAwardRepositorio : IRepositorio<CATT_AWARD>
    {
    }
}
