namespace ElvitixPlus.DomainModel.Core.Repositorios
{
    using ElvitixPlus.DomainModel.Seguridad;

    /// <summary>
    /// Interface for SECT_FUNCTION repository.
    /// </summary>
    public interface IFunctionRepositorio : IRepositorio<SECT_FUNCTION>
    {
    }
}
