/*
 * Holds the per-job state that guest check and receipt printing read, plus two helpers.
 * PrintDefinitions gathers the data store client, employee, revenue center and tax settings, the
 * check itself, locale, width and extensibility delegates in public fields that callers fill in
 * before printing. Its methods use that state to choose the alternate check number and to decide
 * which menu item names go on an order device. LanguageData wraps one language record and gives
 * neutral defaults until Set is called.
 */
namespace Elmetor.PosCore.Printing
{
    using Elmetor.PosCore.Common;
    using Elmetor.PosCore.Extensibility.Ops;
    using Elmetor.PosCore.DataStore;
    using Elmetor.PosCore.DataStore.DbRecords;
    using System;
    using System.Globalization;

    public class PrintDefinitions
    {
        /// <summary>
        /// Any positive DebugQuebecSrm turns debug mode on. A value of 2 or more also turns on
        /// limited output below, so 1 gives debug only and 2 gives both.
        /// </summary>
        internal bool QuebecSrmDebugMode
        {
            get
            {
                return DebugQuebecSrm > 0;
            }
        }
        internal bool QuebecSrmDebugLimitOutput
        {
            get
            {
                return DebugQuebecSrm > 1;
            }
        }
        public DataStoreClient DS;
        public DbEmployee Employee;
        public DbRvcConfiguration RvcConfig;
        public DbRevenueCenterParameter RvcParm;
        public DbRevenueCenterDescriptor RvcDesc;
        public DbTaxParameters TaxParameters;
        public DbPropertyParameter PropertyParameter;
        public DbCurrencyParameters CurrencyParameters;
        public DbWorkstation Workstation;
        public GuestCheck Check;
        public DbCurrency ForeignCurrency;
        /// <summary>
        /// Defaults to 40 unless the caller sets another width.
        /// </summary>
        public int Width = 40;
        public int BaseCurrencyDp;
        public int LocaleId = 1033;
        public int LangId;
        public long AltCheckNumber;
        public System.DateTime TimeUtc;
        public DelegateRaiseEvent ExtensibilityEvent;
        public DelegateRaiseSimEvent SimEvent;
        public DelegateModifyDetailData ExtensibilityModifyDetailData;
        public DelegateGetCustomPrintData ExtensibilityCustomPrintJob;
        public int DebugQuebecSrm;
        public int QuebecSrmCertification;
        internal string QuebecSrmTestName;
        public System.Globalization.NumberFormatInfo NumberFormatting;
        public bool PretendPrinterIsASlipPrinter;
        public Elmetor.PosCore.DataStore.TenderTypes TenderMediaType;
        internal bool BelgiumGuestCheck;
      
        /// <summary>
        /// The event args start with the check's own number and the device type, where a customer
        /// receipt counts as CustomerReceipt and any other printer as GuestCheck. The number comes
        /// from args.CheckNumber when no handler is attached or when the handler returns true. When
        /// the handler returns false, the check's own number is used and any change the handler
        /// made to args is dropped. The handler is read from parameters, not from this object's
        /// ExtensibilityEvent field.
        /// </summary>
        internal void SetAlternateCheckNumber(GuestCheckPrintParameters parameters, PrintGuestCheck printer)
        {
            Elmetor.PosCore.Extensibility.Ops.DeviceType type = printer.IsCustomerReceipt() ? Elmetor.PosCore.Extensibility.Ops.DeviceType.CustomerReceipt : Elmetor.PosCore.Extensibility.Ops.DeviceType.GuestCheck;
            Elmetor.PosCore.Extensibility.Ops.OpsGenerateAlternateCheckNumberEventArgs args = new Elmetor.PosCore.Extensibility.Ops.OpsGenerateAlternateCheckNumberEventArgs(this.Check.CheckNumber, type);
            if ((parameters.ExtensibilityEvent == null) || parameters.ExtensibilityEvent(args))
            {
                this.AltCheckNumber = args.CheckNumber;
            }
            else
            {
                this.AltCheckNumber = this.Check.CheckNumber;
            }
        }

        /// <summary>
        /// All three outputs start empty, so a null item leaves every name empty. For a non-null
        /// item, orderDevice is dereferenced and must be non-null.
        /// </summary>
        public void GetNamesToPrint(DbMenuItemDetail mi, out string name, out string name2, out string name3, Elmetor.PosCore.DataStore.DbRecords.DbOrderDevice orderDevice)
        {
            name = string.Empty;
            name2 = string.Empty;
            name3 = string.Empty;
            if (mi == null)
            {
                return;
            }
            name = mi.GetExpandedName(LangId, RvcDesc, RvcConfig, DS, false, false);
            // Both names print together only on a device that is not a KDS and has PrintBothNames
            // set.
            bool showAllNames = !orderDevice.IsKds() && orderDevice.PrintBothNames;
            // Name2 takes priority, so name3 is looked up only when name2 is neither requested nor
            // forced by showAllNames. A blank secondary name is stored as null.
            if (mi.Name2OnReq || showAllNames)
            {
                name2 = mi.Name2.GetText(LangId);
                if (StringUtils.IsBlank(name2))
                {
                    name2 = null;
                }
                else
                {
                    name2 = mi.GetExpandedName(LangId, RvcDesc, RvcConfig, DS, true, false);
                }
            }
            else if (mi.Name3OnOrderOutPut)
            {
                name3 = mi.Name3.GetText(LangId);
                if (StringUtils.IsBlank(name3))
                {
                    name3 = null;
                }
                else
                {
                    name3 = mi.GetExpandedName(LangId, RvcDesc, RvcConfig, DS, false, true);
                }
            }
            // Here the secondary name replaces the primary one. For example, an item with
            // Name2OnReq and a non-blank name2 on a device without both-names printing ends with
            // name set to the expanded name2 and the other two empty. With showAllNames, name
            // keeps the primary text and name2 is printed alongside it.
            if (!StringUtils.IsEmpty(name2) && mi.Name2OnReq && !showAllNames)
            {
                name = name2;
                name2 = string.Empty;
                name3 = string.Empty;
            }
            else
            {
                if (!StringUtils.IsEmpty(name3) && mi.Name3OnOrderOutPut && !showAllNames)
                {
                    name = name3;
                    name2 = string.Empty;
                    name3 = string.Empty;
                }
            }
        }
    }

    /// <summary>
    /// A default instance has a null record, so every property returns false, 0 or empty until Set
    /// is called.
    /// </summary>
    public struct LanguageData
    {
        private DbLanguageInformation mLangInfo;
        private bool mHasNativeNumerals;

        public void Set(int langId, DbLanguageInformation langInfo)
        {
            mLangInfo = langInfo;
            if (langInfo != null)
            {
                // Native numeral support is cached once here, not re-read on each access.
                mHasNativeNumerals = mLangInfo.HasNativeNumerals();
                // The caller's langId overwrites the record's own LangID, so LangId reports the id
                // passed to Set.
                mLangInfo.LangID = new Elmetor.PosCore.DataStore.DbRecords.DbKey.LangID(langId);
            }
            else
            {
                // A null record is replaced with a fresh DbLanguageInformation. The properties
                // then read that object's values instead of the null defaults.
                mLangInfo = new DbLanguageInformation();
            }
        }

        internal bool ReverseWord { get { return (mLangInfo != null ? mLangInfo.ReverseWord : false); } }
        internal bool IsVmap { get { return (mLangInfo != null ? mLangInfo.IsVmap : false); } }
        internal bool AsianCharacters { get { return (mLangInfo != null ? mLangInfo.AsianCharacters : false); } }
        internal bool RightToLeft { get { return (mLangInfo != null ? mLangInfo.RightToLeft : false); } }
        internal bool HasNativeNumerals { get { return (mLangInfo != null ? mHasNativeNumerals : false); } }
        internal int LangId { get { return (mLangInfo != null ? (int)mLangInfo.LangID : 0); } }
        internal string Numerals { get { return (mLangInfo != null ? mLangInfo.Digits : string.Empty); } }
    }
}
