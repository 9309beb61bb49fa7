// Stand-in for the vendor's Elmetor.LES.Extensibility types: gateway messages and codes as plain data (members as PosCore reads and writes them).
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
using Elmetor.LES.KDS;
using Elmetor.LES.MWS.Utils;
using Elmetor.Payment;
using Elmetor.Printing;
using Elmetor.TableManagement;
using Elmetor.TotalsPosting;
using SimManagedBridge;

namespace Elmetor.LES.Extensibility
{
    public partial class CGwExtensibilityApplicationMessageReq : SerializeableBase
    {
        public string Application;
        public string Arguments;
        public string Command;
    }

    public partial class CGwExtensibilityApplicationMessageRsp : SerializeableBase
    {
        public string Response;
        public int ResponseCode;
        public CGwExtensibilityApplicationMessageStatus Status;
        public string Exception;
    }

    public enum CGwExtensibilityApplicationMessageStatus
    {
        ApplicationNotRunning = 1,
        Failure = 2,
    }
}
