// Stand-in for the vendor's Elmetor.LES.KDS types: gateway messages and codes as plain data (members as PosCore reads and writes them).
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
using Elmetor.LES.MWS.Utils;
using Elmetor.Payment;
using Elmetor.Printing;
using Elmetor.TableManagement;
using Elmetor.TotalsPosting;
using SimManagedBridge;

namespace Elmetor.LES.KDS
{
    public enum CoreZones
    {
        Printing = 1,
    }

    public enum EPTK_CheckState
    {
        EPTK_CHECKSTATE_CANCELLED = 1,
        EPTK_CHECKSTATE_CLOSED = 2,
        EPTK_CHECKSTATE_OPEN = 3,
        EPTK_CHECKSTATE_UPDATED_IMAGE = 4,
        TK_CHECK_CANCELED = 5,
    }

    public enum EPTK_EGatewayError
    {
        SUCCESS = 0,
    }

    public enum EPTK_ORDER_RVC_MAIN
    {
        OE_CHECK_NEW = 1,
    }

    public partial class KdsRunnerChitAdditionalLines : SerializeableBase
    {
        public bool Doublewide;
        public bool Inverse;
        public int Location;
        public int MsgType;
    }
}
