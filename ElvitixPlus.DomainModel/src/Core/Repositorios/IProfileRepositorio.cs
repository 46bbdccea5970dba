namespace ElvitixPlus.DomainModel.Core.Repositorios
{
    using ElvitixPlus.DomainModel.Seguridad;

    /// <summary>
    /// Interface for SECT_PROFILE repository.
    /// </summary>
    public interface IProfileRepositorio : IRepositorio<SECT_PROFILE>
    {
    }
}
