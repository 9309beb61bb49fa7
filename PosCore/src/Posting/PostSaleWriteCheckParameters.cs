using System.Collections.Generic;
using Elmetor.TotalsPosting;

namespace Elmetor.PosCore.Posting
{
    /// <summary>
    /// Parameters that control certain behaviors when writing a check after a sale
    /// </summary>
    public class PostSaleWriteCheckParameters
    {
        public bool AppendDetail;
        public bool NoSales;
        public bool KeepCheckOpen;
        public bool MemoTenderFlag;
        public bool WasAutofireCheck;

        /// <summary>
        /// Used in IntegratedRefund
        /// </summary>
        public bool CreateNew;

        /// <summary>
        /// Used only in Split Check operation
        /// </summary>
        public bool SplitCheckOperation;

        /// <summary>
        /// These three fields are internal, so only code in this assembly can fill them; they start
        /// null.
        /// </summary>
        internal List<CGwMenuItem> ListMi;
        internal List<CGwServiceCharge> ListSvcChg;
        internal JournalFormatter Journal;
    }
}
