namespace ElvitixPlus.DomainModel.Core.Repositorios
{
    using ElvitixPlus.DomainModel.Catalogos;

    /// <summary>
    /// Interface for CATT_TRANSACTION repository.
    /// </summary>
    public interface ITransactionRepositorio : IRepositorio<CATT_TRANSACTION>
    {
    }
}
