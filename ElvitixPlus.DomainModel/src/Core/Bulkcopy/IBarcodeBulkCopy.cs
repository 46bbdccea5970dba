namespace ElvitixPlus.DomainModel.Core.Bulkcopy
{
    using System.Data;

    /// <summary>
    /// Bulk barcode load: copy rows into a named table, then run stored procedures, each step
    /// reporting success as a boolean.
    /// </summary>
    public interface IBarcodeBulkCopy
    {
        /// <summary>
        /// Carga del barcode.
        /// </summary>
        /// <returns>true, if barcode was cargared, false otherwise.</returns>
        /// <param name="dt">Dt.</param>
        /// <param name="tabla">Tabla.</param>
        bool cargarBarCode(string tabla, DataTable dt);

        /// <summary>
        /// Invocars the sp.
        /// </summary>
        /// <returns><c>true</c>, if sp was invocared, <c>false</c> otherwise.</returns>
        /// <param name="nameSP">Name sp.</param>
        bool invocarSP(string nameSP);

        /// <summary>
        /// Invocars the sp.
        /// </summary>
        /// <returns><c>true</c>, if sp was invocared, <c>false</c> otherwise.</returns>
        /// <param name="nameSP">Name sp.</param>
        /// <param name="keyValue">Key value.</param>
        bool invocarSP(string nameSP, int keyValue);
    }
}
