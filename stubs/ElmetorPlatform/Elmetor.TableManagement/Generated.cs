// Stand-in for the vendor's Elmetor.TableManagement types: gateway messages and codes as plain data (members as PosCore reads and writes them).
using System;
using System.Collections;
using System.Collections.Generic;
using EGatewayDB.Services;
using Elmetor.CashManagement;
using Elmetor.EGateway;
using Elmetor.EGateway.Constants;
using Elmetor.EGatewayHandlerCommon;
using Elmetor.Interop;
using Elmetor.LES.EGateway;
using Elmetor.LES.Extensibility;
using Elmetor.LES.KDS;
using Elmetor.LES.MWS.Utils;
using Elmetor.Payment;
using Elmetor.Printing;
using Elmetor.TotalsPosting;
using SimManagedBridge;

namespace Elmetor.TableManagement
{
    public partial class CGwGMSEnvelope : SerializeableBase
    {
        public string MethodName;
        public string Package;
        public int VersionID;
        public int WorkstationID;
        public GMS_RESULT_CODE ResultCode;
    }

    public partial class CGwGmsTableSuggestDetailReq : SerializeableBase
    {
        public long TblRequestDtlID;
    }

    public partial class CGwTmsEmployeeWorkload : SerializeableBase
    {
        public long OperatorID;
    }
}
