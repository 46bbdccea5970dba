namespace ElvitixPlus.DomainModel.Core.Repositorios
{
    using System.Threading.Tasks;
    using ElvitixPlus.DomainModel.Seguridad;

    /// <summary>
    /// Interface for SECT_USER repository.
    /// </summary>
    public interface IUserRepositorio : IRepositorio<SECT_USER>
    {
        /// <summary>
        /// Finds the async.
        /// </summary>
        /// <returns>The async.</returns>
        /// <param name="id">Identifier.</param>
        Task<SECT_USER> FindAsync(int id);
    }
}
