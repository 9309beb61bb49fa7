// Stand-in for the vendor's Elmetor.Payment types: gateway messages and codes as plain data (members as PosCore reads and writes them).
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
using Elmetor.Printing;
using Elmetor.TableManagement;
using Elmetor.TotalsPosting;
using SimManagedBridge;

namespace Elmetor.Payment
{
    public interface ILoadableCreditCardDevice
    {
        Type GetConfigurationType();
    }

    public interface ILoadableCreditCardDriver
    {
        Type GetConfigurationType();
    }

    public interface ILoadableCreditCardOPIDriver
    {
        void InitializeConfiguration(LoadableDriverConfigBase driverConfig, CommonCreditCardModuleConfigBase moduleConfig);
        void SendManualEODSettlementRequest(out string transactionNumber);
    }

    public interface ILoadablePmsDriver
    {
        Type GetConfigurationType();
    }

    public partial class PayableBase
    {
        public bool EncryptData;
        public object ResultData;
        public string[] DataLabels;
        public object PaymentModule;
        public decimal Version;
        public bool ReprocessRequired;
    }

    public partial class PayableTenderedBase
    {
        public decimal TenderedAmount;
        public decimal TotalDue;
    }

    public partial class PaymentVoucherData
    {
        public System.Collections.Generic.List<string> ExternalVoucherSecondCopy;
        public decimal AuthAmount;
        public string AuthCode;
        public string MaskedCardNumber;
        public int TenderMediaId;
        public string TenderMediaName;
        public decimal Version;
    }

    public partial class PrinterData
    {
        public string Device;
        public int PrinterID;
        public string UnicodeFontId;
        public int SpecialActivity;
        public byte[] Data;
        public bool IsUnicodePrinter;
        public string Configuration;
        public int DataLength;
        public string Description;
        public short LineFeedsPerFormFeed;
        public string PrinterModel;
        public int PrinterWidth;
        public int TimeoutMs;
        public short TrailingLinefeeds;
    }
}
