namespace ElvitixPlus.DomainModel.Core.Repositorios
{
    using System.Threading.Tasks;
    using ElvitixPlus.DomainModel.Catalogos;

    /// <summary>
    /// Interface for CATT_RESELLER repository.
    /// </summary>
    public interface IResellerRepositorio : IRepositorio<CATT_RESELLER>
    {
        /// <summary>
        /// Finds a reseller by its identifier.
        /// </summary>
        /// <returns>The reseller.</returns>
        /// <param name="id">Identifier.</param>
        Task<CATT_RESELLER> FindAsync(int id);
    }
}
