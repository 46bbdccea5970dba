namespace ElvitixPlus.DomainModel.Core.Repositorios
{
    using ElvitixPlus.DomainModel.Catalogos;

    /// <summary>
    /// Interface for CATT_REGION repository.
    /// </summary>
    public interface IRegionRepositorio : IRepositorio<CATT_REGION>
    {
    }
}
