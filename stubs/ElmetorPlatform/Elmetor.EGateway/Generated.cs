// Stand-in for the vendor's Elmetor.EGateway types: gateway messages and codes as plain data (members as PosCore reads and writes them).
using System;
using System.Collections;
using System.Collections.Generic;
using EGatewayDB.Services;
using Elmetor.CashManagement;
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

namespace Elmetor.EGateway
{
    public enum ContentTypes
    {
        BMP = 1,
        DLL = 2,
        GIF = 3,
        Icon = 4,
        JPG = 5,
        LooseXaml = 6,
        PNG = 7,
        PrecompiledClassName = 8,
        PythonScript = 9,
        ResourceDictionary = 10,
        Resource_Brush = 11,
        Resource_Font = 12,
        Resource_Generic = 13,
        Resource_Style = 14,
        SimScript = 15,
        String = 16,
        TIFF = 17,
        TranslatedText = 18,
    }
}
