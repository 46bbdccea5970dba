namespace ElvitixPlus.DomainModel.Core.Repositorios
{
    using ElvitixPlus.DomainModel.Operacion;

    /// <summary>
    /// Interface for OPRT_UPLDCTRL repository.
    /// </summary>
    public interface IUpldctrlRepositorio : IRepositorio<OPRT_UPLDCTRL>
    {
    }
}
