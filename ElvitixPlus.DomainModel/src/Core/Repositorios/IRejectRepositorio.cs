namespace ElvitixPlus.DomainModel.Core.Repositorios
{
    using ElvitixPlus.DomainModel.Operacion;

    /// <summary>
    /// Interface for OPRT_REJECT repository.
    /// </summary>
    public interface IRejectRepositorio : IRepositorio<OPRT_REJECT>
    {
    }
}
