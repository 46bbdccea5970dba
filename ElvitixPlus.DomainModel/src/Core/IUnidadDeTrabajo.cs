namespace ElvitixPlus.DomainModel.Core
{
    using Repositorios;
    using System;
    using System.Threading.Tasks;
    using Bulkcopy;

    /// <summary>
    /// Unidad de trabajo.
    /// </summary>
    public interface IUnidadDeTrabajo : IDisposable
    {
        /// <summary>
        /// Gets the approve.
        /// </summary>
        IApproveRepositorio Approve { get; }

        /// <summary>
        /// Gets the award.
        /// </summary>
        IAwardRepositorio Award { get; }

        /// <summary>
        /// Gets the barcode.
        /// </summary>
        IBarcodeRepositorio Barcode { get; }

        /// <summary>
        /// Gets the dealer.
        /// </summary>
        IDealerRepositorio Dealer { get; }

        /// <summary>
        /// Gets the function.
        /// </summary>
        IFunctionRepositorio Function { get; }

        /// <summary>
        /// Gets the profile.
        /// </summary>
        IProfileRepositorio Profile { get; }

        /// <summary>
        /// Gets the program.
        /// </summary>
        IProgramRepositorio Program { get; }

        /// <summary>
        /// Gets the region.
        /// </summary>
        IRegionRepositorio Region { get; }

        /// <summary>
        /// Gets the reject.
        /// </summary>
        IRejectRepositorio Reject { get; }

        /// <summary>
        /// Gets the rejtype.
        /// </summary>
        IRejtypeRepositorio Rejtype { get; }

        /// <summary>
        /// Gets the reseller.
        /// </summary>
        IResellerRepositorio Reseller { get; }

        /// <summary>
        /// Gets the sregion.
        /// </summary>
        ISregionRepositorio Sregion { get; }

        /// <summary>
        /// Gets the transaction.
        /// </summary>
        ITransactionRepositorio Transaction { get; }

        /// <summary>
        /// Gets the upldctrl.
        /// </summary>
        IUpldctrlRepositorio Upldctrl { get; }

        /// <summary>
        /// Gets the user.
        /// </summary>
        IUserRepositorio User { get; }

        /// <summary>
        /// Gets the atc.
        /// </summary>
        IAtcRepositorio Atc { get; }

        /// <summary>
        /// Gets the BarcodeBulkCopy.
        /// </summary>
        IBarcodeBulkCopy BarcodeBulkCopy { get; }

        /// <summary>
        /// Guardars the cambios.
        /// </summary>
        void guardarCambios();

        /// <summary>
        /// Guardars the cambios async.
        /// </summary>
        /// <returns>The cambios async.</returns>
        Task guardarCambiosAsync();
    }
}
