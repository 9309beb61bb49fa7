// Stand-in for the vendor's EGatewayDB.Services types: gateway messages and codes as plain data (members as PosCore reads and writes them).
using System;
using System.Collections;
using System.Collections.Generic;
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
using Elmetor.TableManagement;
using Elmetor.TotalsPosting;
using SimManagedBridge;

namespace EGatewayDB.Services
{
    public partial class ServiceDefinition
    {
        public string HostName;
        public int Port;
        public string Protocol;
        public string URL;
        public object init;
    }
}
