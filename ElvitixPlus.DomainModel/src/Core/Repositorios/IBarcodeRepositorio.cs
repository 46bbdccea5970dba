namespace ElvitixPlus.DomainModel.Core.Repositorios
{
    using System.Threading.Tasks;
    using ElvitixPlus.DomainModel.Catalogos;

    /// <summary>
    /// Interface for CATT_BARCODE repository.
    /// </summary>
    public interface IBarcodeRepositorio : IRepositorio<CATT_BARCODE>
    {
        /// <summary>
        /// Finds an item only if barcode exists
        /// </summary>
        /// <returns>The barcode, If exists you could find an item only if barcode exists</returns>
        /// <param name="codigo">Barcode.</param>
        /// <param name="program">Program.</param>
        Task<CATT_BARCODE> FindAsync(string codigo, int program);
    }
}
