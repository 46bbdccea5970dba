namespace ElvitixPlus.DomainModel.Core.Repositorios
{
    using ElvitixPlus.DomainModel.Catalogos;

    /// <summary>
    /// Interface for CATT_PROGRAM repository.
    /// </summary>
    public interface IProgramRepositorio : IRepositorio<CATT_PROGRAM>
    {
    }
}
