namespace ElvitixPlus.DomainModel.Core.Repositorios
{
    using ElvitixPlus.DomainModel.Catalogos;

    /// <summary>
    /// Interface for CATT_REJTYPE repository.
    /// </summary>
    public interface IRejtypeRepositorio : IRepositorio<CATT_REJTYPE>
    {
    }
}
