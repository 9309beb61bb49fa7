using System.Collections.Generic;
using Elmetor.PosCore.Common;
using static Elmetor.PosCore.DataStore.DbRecords.DbKey;
using Elmetor.PosCore.ServiceProxies;
using Elmetor.TotalsPosting;
using System.Text;

namespace Elmetor.PosCore.Posting
{
    /// <summary>
    /// Parameters for ReadPickupCheck interface method
    /// </summary>
    public class ReadPickupCheckParameters
    {
        /// <summary>
        /// open/closed checks
        /// </summary>
        public bool IsOpenCheck = true;

        /// <summary>
        /// if true (default), claim ownership of the check.  If false is passed in, check will be retrieved from
        /// the WS that it's already using or from the system but it will not be switched to the new WS.
        /// </summary>
        public bool ClaimOwnership = true;

        /// <summary>
        /// the identifier for the dine-in check
        /// </summary>
        public string CheckGuid = string.Empty;

        public bool OfflineFromCaps;

        public bool MustAlreadyOwnCheck;

        public WorkstationID WorkstationId;

        public RevCtrID RvcDbId;

        public int CheckNumber;

        public DiningTableID TableDbId;

        public ReadPickupCheckParameters()
        {
        }

        /// <summary>
        /// Create and add a workstation and a revenue center to the parameter list
        /// </summary>
        public ReadPickupCheckParameters(int wsId, int rvcDbId)
        {
            WorkstationId = new WorkstationID(wsId);
            RvcDbId = new RevCtrID(rvcDbId);
        }

        /// <summary>
        /// Dump out the parameters when Reading Pickup Check
        /// </summary>
        /// <returns></returns>
        public override string ToString()
        {
            StringBuilder str = new StringBuilder();

            // Ids, check number and guid are printed only when non-zero or non-empty, so unset
            // filters drop out of the summary.
            if ((int)WorkstationId != 0)
            {
                str.Append(" WS:");
                str.Append((int)WorkstationId);
            }
            if ((int)RvcDbId != 0)
            {
                str.Append(" RVC:");
                str.Append((int)RvcDbId);
            }
            // A check number of zero is treated as unset and left out, like the zero ids above.
            if (CheckNumber != 0)
            {
                str.Append(" ChkNum:");
                str.Append(CheckNumber);
            }
            if ((int)TableDbId != 0)
            {
                str.Append(" Table:");
                str.Append((int)TableDbId);
            }
            if (!string.IsNullOrEmpty(CheckGuid))
            {
                str.Append(" Guid:");
                str.Append(CheckGuid);
            }

            // The four flags are always printed, even when false, since false is a meaningful
            // setting for each.
            str.Append(" IsOpenCheck:");
            str.Append(IsOpenCheck);
            str.Append(" ClaimOwnership:");
            str.Append(ClaimOwnership);
            str.Append(" OfflineFromCaps:");
            str.Append(OfflineFromCaps);
            str.Append(" MustAlreadyOwnCheck:");
            str.Append(MustAlreadyOwnCheck);

            return str.ToString();
        }

        /// <summary>
        /// List of PosCoreResult used to return common information about a single error/result encountered
        /// during the ReadPickupCheck process.  There can be more than 1 error
        /// encountered during the flow thus a list is used
        /// </summary>
        public List<PosCoreResult> mErrorList = new List<PosCoreResult>();

        /// <summary>
        /// Used during TryReadPickup as an internal helper to pass a list of unique devices and checks that this
        /// workstation has to do local processing for
        /// </summary>
        public List<CGwCheckSummary> mUniqueWsChecks;
    }
}
