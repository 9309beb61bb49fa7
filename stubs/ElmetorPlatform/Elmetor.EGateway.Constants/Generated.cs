// Stand-in for the vendor's Elmetor.EGateway.Constants types: gateway messages and codes as plain data (members as PosCore reads and writes them).
using System;
using System.Collections;
using System.Collections.Generic;
using EGatewayDB.Services;
using Elmetor.CashManagement;
using Elmetor.EGateway;
using Elmetor.EGatewayHandlerCommon;
using Elmetor.Interop;
using Elmetor.LES.EGateway;
using Elmetor.LES.Extensibility;
using Elmetor.LES.KDS;
using Elmetor.LES.MWS.Utils;
using Elmetor.Payment;
using Elmetor.Printing;
using Elmetor.TableManagement;
using Elmetor.TotalsPosting;
using SimManagedBridge;

namespace Elmetor.EGateway.Constants
{
    public enum MyLaborPrivileges
    {
        AUTHORIZE_CLOCK_INS = 1,
        AUTH_CLOCK_IN_OUT_OUTSIDE_SCHEDULE = 2,
        AUTH_CLOCK_OUT_WITH_OPEN_CHECKS = 3,
        AUTH_CLOCK_OUT_WITH_OPEN_TILLS = 4,
        AUTH_ID_ASSIGNMENT = 5,
        CLOCK_IN_OUT_OUTSIDE_SCHEDULE = 6,
        CLOCK_OUT_WITH_OPEN_CHECKS = 7,
        CLOCK_OUT_WITH_OPEN_TILLS = 8,
        OVERRIDE_CLOCK_IN_OUT_GRACE = 9,
        OVERRIDE_SCHEDULED_JOBS = 10,
        PERFORM_CLOCK_IN = 11,
        REPRINT_TIME_CARD = 12,
    }
}
