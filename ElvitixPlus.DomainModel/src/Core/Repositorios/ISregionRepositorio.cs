namespace ElvitixPlus.DomainModel.Core.Repositorios
{
    using ElvitixPlus.DomainModel.Catalogos;

    /// <summary>
    /// Interface for CATT_SREGION repository.
    /// </summary>
    public interface ISregionRepositorio : IRepositorio<CATT_SREGION>
    {
    }
}
