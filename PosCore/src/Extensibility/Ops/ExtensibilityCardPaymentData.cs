using System.Linq;
using Elmetor.PosCore.DataStore.DbRecords;

namespace Elmetor.PosCore.Extensibility.Ops
{ 
    /// <summary>
    /// Defines the credit card data available from a OpsTenderCardAccumulationEventArgs. Values are read-only.
    /// </summary>
    [APIIgnoreClass()]
    public abstract class ExtensibilityCardPaymentData
    {
        /// <summary>
        /// Gets the masked credit card number.
        /// </summary>
        public abstract string MaskedCardNumber { get; internal set; }

        /// <summary>
        /// Gets the credit card expiration date in MMYY format.
        /// </summary>
        public abstract short ExpDate { get; internal set; }

        /// <summary>
        /// Gets the tender media number associated with the tender.
        /// </summary>
        public abstract int TenderMediaId { get; internal set; }

        /// <summary>
        /// Gets the tender media name associated with the tender.
        /// </summary>
        public abstract string TenderMediaName { get; internal set; }

        /// <summary>
        /// Gets if the account number was entered manually.
        /// </summary>
        public abstract bool ManualEntry { get; internal set; }

        /// <summary>
        /// Gets if the tender was manually authorized.
        /// </summary>
        public abstract bool ManualAuth { get; internal set; }
    }
}
