// Stand-in for the posting service's check summary text forms.
using System;
using Elmetor.EGatewayHandlerCommon;

namespace Elmetor.TotalsPosting
{
    public partial class CGwCheckSummary
    {
        public string ToShortString()
        {
            return String.Format("Check {0} v{1} Rvc {2} OwnerWS {3} Guid {4}", mCheckNumber, mCheckVersion, mRevCtrDbId, mChkOwnerWsDbId,
                mGuid == null ? "null" : ConvertUtils.CGwDruidToString(mGuid));
        }
    }
}
