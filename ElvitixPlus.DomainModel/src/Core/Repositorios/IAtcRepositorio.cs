namespace ElvitixPlus.DomainModel.Core.Repositorios
{
    using System.Threading.Tasks;
    using ElvitixPlus.DomainModel.Seguridad;

    /// <summary>
    /// Interface for SECT_ATC repository.
    /// </summary>
    public interface IAtcRepositorio : IRepositorio<SECT_ATC>
    {
        /// <summary>
        /// Finds an ATC user by its identifier.
        /// </summary>
        /// <returns>The ATC user.</returns>
        /// <param name="id">Identifier.</param>
        Task<SECT_ATC> FindAsync(int id);
    }
}
