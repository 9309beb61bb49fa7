// Stand-in for the vendor's Elmetor.Interop types: gateway messages and codes as plain data (members as PosCore reads and writes them).
using System;
using System.Collections;
using System.Collections.Generic;
using EGatewayDB.Services;
using Elmetor.CashManagement;
using Elmetor.EGateway;
using Elmetor.EGateway.Constants;
using Elmetor.EGatewayHandlerCommon;
using Elmetor.LES.EGateway;
using Elmetor.LES.Extensibility;
using Elmetor.LES.KDS;
using Elmetor.LES.MWS.Utils;
using Elmetor.Payment;
using Elmetor.Printing;
using Elmetor.TableManagement;
using Elmetor.TotalsPosting;
using SimManagedBridge;

namespace Elmetor.Interop
{
    public partial class ArrayItem
    {
        public int DeclaredStringSize;
        public string StringValue;
        public int IntValue;
    }

    public partial class DllParameterValue
    {
        public bool ByReference;
        public int ParmType;
        public ArrayItem[] ArrayItems;
        public int ArrayCount;
        public string StringValue;
        public int DeclaredStringSize;
        public int IntValue;
    }

    public partial class SIM_CallDllParams
    {
        public int ParamCount;
        public DllParameterValue[] ParamValues;
        public int DllHandle;
        public string FunctionName;
        public bool UseStdCall;
        public bool UseUnicodeStrings;
    }

    public partial class SIM_DllIdentifier
    {
        public int DllHandle;
        public string DllName;
    }

    public enum SimDllErrorCode
    {
        ERR_DLL_HANDLE_NULL = 1,
        ERR_DLL_LOAD_FAILURE = 2,
        ERR_DLL_MAX_LIMIT = 3,
        ERR_DLL_NAME = 4,
        ERR_DLL_NOT_LOADED = 5,
        ERR_DLL_UNLOAD_FAILURE = 6,
        ERR_EXCEPTION = 7,
        ERR_INVALID_PROC_NAME = 8,
        ERR_MEMORY_ALLOCATE = 9,
        ERR_PROCESSING = 10,
        ERR_TOO_MANY_ARGS = 11,
        ERR_UNDEFINED_PROC = 12,
    }
}
