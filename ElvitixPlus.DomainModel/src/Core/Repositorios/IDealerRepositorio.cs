namespace ElvitixPlus.DomainModel.Core.Repositorios
{
    using ElvitixPlus.DomainModel.Catalogos;

    /// <summary>
    /// Interface for CATT_DEALER repository.
    /// </summary>
    public interface IDealerRepositorio : IRepositorio<CATT_DEALER>
    {
    }
}
