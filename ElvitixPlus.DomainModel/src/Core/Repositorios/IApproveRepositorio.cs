namespace ElvitixPlus.DomainModel.Core.Repositorios
{
    using ElvitixPlus.DomainModel.Operacion;

    /// <summary>
    /// Interface for OPRT_APPROVE repository.
    /// </summary>
    public interface IApproveRepositorio : IRepositorio<OPRT_APPROVE>
    {
    }
}
