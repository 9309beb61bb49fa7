/*
 * Implements IPrintInfo over a TransactionState, giving print formatters their configuration,
 * currency conversion and extensibility hooks. Most properties read straight through to the
 * current TransactionState, so replacing it changes all of them. ConvertCurrency depends on
 * SetCurrencyConversionState having been called first. Extensibility goes through the optional
 * raise-event delegates; when these are null, nothing is overridden. InitPrinterDefinitions
 * gathers these values, including a locale id and number separators read from the data store, into
 * a PrintDefinitions.
 */
namespace Elmetor.PosCore.Printing
{
    using System;
    using System.Collections.Generic;
    using System.Globalization;
    using System.Linq;
    using Common;
    using Common.Classes;
    using Elmetor.Printing;
    using Elmetor.PosCore.Checks;
    using Elmetor.PosCore.DataStore;
    using Elmetor.PosCore.DataStore.DbRecords;
    using Elmetor.PosCore.Extensibility;
    using Elmetor.PosCore.Text;
    using Elmetor.PosCore.Transaction;
    using Ops = Elmetor.Ops;
    using OpsExt = Elmetor.PosCore.Extensibility.Ops;

    internal class PrintInfo : IPrintInfo
    {
        /// <summary>
        /// Trailing characters that ReplaceSeparators strips from separator strings read from the
        /// data store.
        /// </summary>
        private static char[] TRIM_DATA = new char[] { ' ' };

        /// <summary>
        /// Holds the currency selection last given to SetCurrencyConversionState, which
        /// ConvertCurrency and InitPrinterDefinitions read.
        /// </summary>
        class CurrencyConversionState
        {
            public DbCurrencyInstance CurrencyInstance;
            public DbCurrency Currency;
            public DbCurrencyConversion Conversion;
            public decimal BaseCurrrencyAmount;
            public decimal ForeignAmount;
        }

        private int _guestCheckAndCustomerDisplayLangId;

        private TranslatedText _text;
        private GuestCheck _guestChk = new GuestCheck();
        private int _currentLangId;
        private CurrentServingPeriod _currentServingPeriod = new CurrentServingPeriod();
        private KdsDomState _kdsDomState = new KdsDomState();
        private VoucherOutput _voucherOutputData;
        private long _activeKitchenThemeId;
        private TransactionState _transactionState;
        private DataStoreClient _dataStoreClient;
        private CurrencyConversionState _currencyConversionState = new CurrencyConversionState();
        /// <summary>
        /// Fallback locale that GetLanguagesLocaleId returns when no usable locale is configured
        /// for a language.
        /// </summary>
        private const int EN_US_LOCALEID = 1033;
        private DelegateRaiseEvent _raiseEvent;
        private DelegateRaiseSimEvent _raiseSimEvent;
        private int _cashDrawerNumber;

        public PrintInfo(TransactionState transactionState, TranslatedText text, int currentLangId,
                         int guestCheckAndCustomerDisplayLangId, DataStoreClient dataStoreClient, DelegateRaiseEvent raiseEvent, DelegateRaiseSimEvent raiseSimEvent, int cashDrawerNumber)
        {
            // The guest check instance created with this object is bound to the same transaction
            // state.
            GuestChk.TransState = transactionState;
            TransactionState = transactionState;
            Text = text;
            CurrentLangId = currentLangId;
            GuestCheckAndCustomerDisplayLangId = guestCheckAndCustomerDisplayLangId;
            _dataStoreClient = dataStoreClient;
            _raiseEvent = raiseEvent;
            _raiseSimEvent = raiseSimEvent;
            _cashDrawerNumber = cashDrawerNumber;
        }

        public TransactionState TransactionState
        {
            get
            {
                return _transactionState;
            }
            set
            {
                _transactionState = value;
            }
        }

        /// <summary>
        /// Overwrites the whole stored selection. It must run before ConvertCurrency, which
        /// dereferences these values.
        /// </summary>
        public void SetCurrencyConversionState(DbCurrencyInstance currencyInstance, DbCurrency dbCurrency,
                    DbCurrencyConversion dbCurrencyConversion, decimal baseCurrencyAmount, decimal foreignAmount)
        {
            _currencyConversionState.CurrencyInstance = currencyInstance;
            _currencyConversionState.Currency = dbCurrency;
            _currencyConversionState.Conversion = dbCurrencyConversion;
            _currencyConversionState.BaseCurrrencyAmount = baseCurrencyAmount;
            _currencyConversionState.ForeignAmount = foreignAmount;
        }

        /// <summary>
        /// Raises a detail format query carrying the item's current count, amount and name in
        /// CurrentLangId. When a handler accepts it, the count, amount and return data are copied
        /// back. The name is replaced only if the handler changed it, and FormattedName then tells
        /// CustomFormatting to read it with GetString.
        /// </summary>
        private void CheckDetailFormatOverride(CheckDetailItem item, SortedDetailBase sortedItem, OpsExt.DeviceType deviceType)
        {
            OpsExt.CheckDetailItem extItem = ExtCheckDetailFromDetail(item);
            OpsExt.OpsDetailFormatQueryEventArgs extArgs = new OpsExt.OpsDetailFormatQueryEventArgs(deviceType, extItem,
                sortedItem.FormattedCount, sortedItem.Name.GetString(CurrentLangId), sortedItem.FormattedAmount);

            // With no delegate, or a handler returning false, the sorted item keeps its
            // formatting.
            if (_raiseEvent != null && _raiseEvent(extArgs))
            {
                sortedItem.FormattedCount = extArgs.SalesCountText;
                sortedItem.FormattedAmount = extArgs.TotalText;
                sortedItem.ExtensibilityData = extArgs.ReturnData;
                if (extArgs.NameText != sortedItem.Name.GetString(CurrentLangId))
                {
                    sortedItem.Name = new FixedString(extArgs.NameText);
                    sortedItem.FormattedName = true;
                }
            }
        }

        private OpsExt.CheckDetailItem ExtCheckDetailFromDetail(CheckDetailItem item)
        {
            return null;
        }

        /// <summary>
        /// Walks the condiment tree depth first: each condiment is offered to the handler before
        /// its own condiments.
        /// </summary>
        private void AddCondimentExtensibilityData(List<MiSortedDetail> sortedDetailList,
                                                   OpsExt.DeviceType deviceType,
                                                   int langId)
        {
            foreach (MiSortedDetail condiment in sortedDetailList)
            {
                CheckDetailFormatOverride(condiment.MenuItem, condiment, deviceType);
                AddCondimentExtensibilityData(condiment.Condiments, deviceType, langId);
            }
        }

        /// <summary>
        /// Offers each top-level detail to the handler; only menu items descend into their
        /// condiments.
        /// </summary>
        public void AddPrinterExtensibilityData(List<SortedDetailBase> sortedDetailList,
                                                OpsExt.DeviceType deviceType,
                                                int langId)
        {
            foreach (SortedDetailBase detail in sortedDetailList)
            {
                CheckDetailFormatOverride(detail.DetailItem, detail, deviceType);
                if (detail is MiSortedDetail)
                {
                    MiSortedDetail menuItem = detail as MiSortedDetail;
                    AddCondimentExtensibilityData(menuItem.Condiments, deviceType, langId);
                }
            }
        }

        /// <summary>
        /// Converts between the base currency and the stored foreign currency, using the base id
        /// and decimals and the stored scale and rate. The converted value is then rounded by the
        /// target side's settings: the foreign currency instance when baseToForeign is true,
        /// otherwise the base currency parameters. With no stored currency state, the dereferences
        /// throw.
        /// </summary>
        public Decimal ConvertCurrency(decimal amount, bool baseToForeign)
        {
            decimal result = decimal.MinusOne;

            decimal converted = CurrencyUtil.Convert(
                            amount,
                            (int)CurrencyParm.CurrencyID,
                            BaseCurrencyDp,
                            (int)_currencyConversionState.Currency.CurrencyID,
                            (int)_currencyConversionState.Currency.ScaleFactor,
                            (int)_currencyConversionState.Conversion.CurrencyID,
                            (int)_currencyConversionState.Conversion.DestCurrencyID,
                            _currencyConversionState.Conversion.Rate,
                            baseToForeign);


            if (baseToForeign)
            {
                // Rounding happens only when the foreign currency instance enables it; otherwise
                // the unrounded converted value is returned.
                if (_currencyConversionState.CurrencyInstance.Round)
                {
                    result = CurrencyUtil.RoundCurrencyFiveOrTen(converted,
                                (int)_currencyConversionState.Currency.ScaleFactor,
                                _currencyConversionState.CurrencyInstance.RoundToSecondLeastSignificant,
                                _currencyConversionState.CurrencyInstance.RoundToNearest0,
                                MathUtils.RoundingType.HalfUp);
                }
                else
                {
                    result = converted;
                }
            }
            else //If converting from foreign to base
            {
                if (CurrencyParm.Round)
                {
                    result = CurrencyUtil.RoundCurrencyFiveOrTen(converted,
                                (int)CurrencyParm.BaseCurrency.ScaleFactor,
                                CurrencyParm.RoundToSecondLeastSignificant,
                                CurrencyParm.RoundToNearest0,
                                MathUtils.RoundingType.HalfUp);
                }
                else
                {
                    result = converted;
                }
            }
            return result;
        }

        public Boolean Print2Vouchers()
        {
            return false;
        }

        /// <summary>
        /// TimeUtc is stamped when this runs, so definitions built later carry a later time.
        /// </summary>
        public void InitPrinterDefinitions(PrintDefinitions defs, int langId)
        {
            defs.BaseCurrencyDp = BaseCurrencyDp;
            defs.Check = GuestChk;
            defs.CurrencyParameters = CurrencyParm;
            defs.DS = _dataStoreClient;
            defs.Employee = EmplSession.Employee;
            defs.PropertyParameter = PropertyParm;
            defs.RvcConfig = RvcConfig;
            defs.RvcDesc = RvcDesc;
            defs.RvcParm = RvcParm;
            defs.TaxParameters = TaxParm;
            defs.TimeUtc = DateTime.UtcNow;
            defs.Workstation = UwsDef;
            defs.AltCheckNumber = GuestChk.CheckNumber;
            defs.LangId = CurrentLangId;
            // Depends on LangId being set on the line above.
            defs.LocaleId = GetLanguagesLocaleId(defs.LangId);
            defs.NumberFormatting = GetNumberFormatFromPropertyLocale();

            if (_currencyConversionState != null)
            {
                defs.ForeignCurrency = _currencyConversionState.Currency;
            }
        }

        public void ShowException(string s, Exception ex)
        {
        }

        public void ShowError(ITranslatableString message)
        {
        }

        public void ShowError(Enum e)
        {
        }

        public void ShowMessageWithTimer(string message, string printJobGuid)
        {
        }

        public void DisplayFeedbackDialog(ITranslatableString message, bool cancelAllowed,
                                          bool backupAllowed, bool isContinueMessage, out EPrintUserFeedback feedback)
        {
            // No dialog is shown; the caller always receives Cancel.
            feedback = EPrintUserFeedback.Cancel;
        }

        /// <summary>
        /// Builds one display detail per menu item and skips other detail types. Each condiment
        /// string is tagged with its object number, plus a quantity tag when a count is formatted.
        /// For example, object 12 with count "2" and name X gives
        /// "&lt;objectNumber&gt;12&lt;/objectNumber&gt;&lt;quantity&gt;2&lt;/quantity&gt;2 X".
        /// Returns the handler's data when an event handler accepts the list, else an empty string.
        /// </summary>
        public object CustomFormatting(List<SortedDetailBase> sortedDetail, OpsExt.DeviceType deviceType, string name)
        {
            List<OpsExt.ExtensibilityOpsDisplayDetail> extList = new List<OpsExt.ExtensibilityOpsDisplayDetail>();

            foreach (SortedDetailBase detail in sortedDetail)
            {
                MiSortedDetail menuItem = detail as MiSortedDetail;
                if (menuItem != null)
                {
                    OpsExt.ExtensibilityOpsDisplayDetail extDetail = new OpsExt.ExtensibilityOpsDisplayDetail(menuItem.NumFmtinfo);
                    // FormattedName marks a name that CheckDetailFormatOverride replaced with
                    // handler text.
                    if (menuItem.FormattedName)
                    {
                        extDetail.MiName = menuItem.Name.GetString(CurrentLangId);
                    }
                    else
                    {
                        extDetail.MiName = menuItem.Name.ToString();
                    }
                    extDetail.MiCnt = menuItem.Count;
                    foreach (SortedDetailBase condiment in menuItem.Condiments)
                    {
                        if (StringUtils.IsBlank(condiment.FormattedCount))
                        {
                            extDetail.MiCondiments.Add(
                                String.Format("<objectNumber>{0}</objectNumber>", condiment.DetailItem.ItemObjectNumber.ToString())
                                    + condiment.Name.ToString());
                        }
                        else
                        {
                            extDetail.MiCondiments.Add(
                                String.Format("<objectNumber>{0}</objectNumber><quantity>{1}</quantity>", condiment.DetailItem.ItemObjectNumber.ToString(), condiment.FormattedCount)
                                    + condiment.FormattedCount + " " + condiment.Name.ToString());
                        }
                    }
                    extDetail.DetailItem = menuItem.DetailItem;
                    extDetail.ExtensibilityData = menuItem.ExtensibilityData;

                    extList.Add(extDetail);
                }
            }

            OpsExt.OpsCustomOrderDeviceEventArgs extArgs = new OpsExt.OpsCustomOrderDeviceEventArgs(deviceType, extList, name);

            if (_raiseEvent != null && _raiseEvent(extArgs))
            {
                return extArgs.ReturnData;
            }
            return String.Empty;
        }

        /// <summary>
        /// Uses the transaction's base currency decimals and thousands-character flag, with the
        /// separators supplied by the caller.
        /// </summary>
        public string CurrencyToString(decimal data, NumberFormatInfo numberFormatInfo)
        {
            return MathUtils.CurrencyToString(data, TransactionState.BaseCurrencyDP, TransactionState.CurrencyParm.BaseCurrency.UseThousandChar, numberFormatInfo);
        }

        /// <summary>
        /// Returns false when no event delegate was supplied.
        /// </summary>
        public Boolean RaiseEvent(EventMonitorArgs args)
        {
            if (_raiseEvent == null)
            {
                return false;
            }
            else
            {
                return _raiseEvent(args);
            }
        }

        /// <summary>
        /// Same as RaiseEvent, but routed through the second delegate.
        /// </summary>
        public Boolean RaiseSimEvent(EventMonitorArgs args)
        {
            if (_raiseSimEvent == null)
            {
                return false;
            }
            else
            {
                return _raiseSimEvent(args);
            }
        }

        public int CashDrawerNumber()
        {
            return _cashDrawerNumber;
        }

        /// <summary>
        /// Starts from a new NumberFormatInfo and swaps in separators only when the property record
        /// is found; otherwise the default separators remain.
        /// </summary>
        internal NumberFormatInfo GetNumberFormatFromPropertyLocale()
        {
            NumberFormatInfo formatInfo = new NumberFormatInfo();

            DbProperty dbProperty = _dataStoreClient.ReadPropertyByID(PropertyParm.HierUnit.PropertyID.Value);
            if (dbProperty != null)
            {
                ReplaceSeparators(formatInfo, dbProperty.LocaleInfo);
            }

            return formatInfo;
        }

        /// <summary>
        /// A null separator becomes "." or ",", and a trailing space is trimmed, so ", " becomes
        /// ",". The number separators then mirror the currency ones. Null locale info leaves the
        /// format unchanged.
        /// </summary>
        public static void ReplaceSeparators(NumberFormatInfo numberFormatInfo, DbLocaleInformation dblocaleInfo)
        {
            if (dblocaleInfo != null)
            {
                numberFormatInfo.CurrencyDecimalSeparator = dblocaleInfo.DecimalSeparator == null ? "." : dblocaleInfo.DecimalSeparator.TrimEnd(TRIM_DATA);
                numberFormatInfo.CurrencyGroupSeparator = dblocaleInfo.ThousandsSeparator == null ? "," : dblocaleInfo.ThousandsSeparator.TrimEnd(TRIM_DATA);
                numberFormatInfo.NumberDecimalSeparator = numberFormatInfo.CurrencyDecimalSeparator;
                numberFormatInfo.NumberGroupSeparator = numberFormatInfo.CurrencyGroupSeparator;
            }
        }

        /// <summary>
        /// Only the first language matching langId is used. A locale id of 0, or one CultureInfo
        /// rejects, falls back to 1033, as does no match at all. A valid configured id such as 1031
        /// is returned as is.
        /// </summary>
        public int GetLanguagesLocaleId(int langId)
        {
            int locale = EN_US_LOCALEID;
            DbLanguages languages = _dataStoreClient.ReadLanguages();
            foreach (DbLanguageInformation lang in languages.Values)
            {
                if (lang.LangID.Value == langId)
                {
                    if (lang.LocaleID == 0)
                    {
                        break;
                    }

                    try
                    {
                        // Building the culture only checks that the id is valid; the object itself
                        // is discarded.
                        CultureInfo culture = new CultureInfo(lang.LocaleID);
                        locale = lang.LocaleID;
                        break;
                    }
                    catch
                    {
                        break;
                    }
                }
            }

            return locale;
        }

        public int GuestCheckAndCustomerDisplayLangId
        {
            get
            {
                return _guestCheckAndCustomerDisplayLangId;
            }
            set
            {
                _guestCheckAndCustomerDisplayLangId = value;
            }
        }

        public int PopupGuestCheckAndCustomerDisplayLangId
        {
            // Always 0 here.
            get
            {
                return 0;
            }
        }

        public GuestCheck GuestChk
        {
            get
            {
                return _guestChk;
            }
            set
            {
                _guestChk = value;
            }
        }

        /// <summary>
        /// These properties forward to TransactionState, so they need a non-null state.
        /// </summary>
        public EmployeeSession EmplSession
        {
            get
            {
                return TransactionState.EmployeeSession;
            }
        }

        public DbTaxParameters TaxParm
        {
            get
            {
                return TransactionState.TaxParm;
            }
        }

        public DbWorkstation UwsDef
        {
            get
            {
                return TransactionState.UwsDef;
            }
        }

        public DbPropertyParameter PropertyParm
        {
            get
            {
                return TransactionState.PropertyParm;
            }
        }

        public DbPropertyDescriptor PropertyDesc
        {
            get
            {
                return TransactionState.PropertyDesc;
            }
        }

        public DbLanguages Languages
        {
            get
            {
                return TransactionState.Languages;
            }
        }

        public DbCurrencyParameters CurrencyParm
        {
            get
            {
                return TransactionState.CurrencyParm;
            }
        }

        public DbRevenueCenterParameter RvcParm
        {
            get
            {
                return TransactionState.RvcParm;
            }
        }

        public DbRvcConfiguration RvcConfig
        {
            get
            {
                return TransactionState.RvcConfig;
            }
        }

        public DbRevenueCenterDescriptor RvcDesc
        {
            get
            {
                return TransactionState.RvcDesc;
            }
        }

        public int BaseCurrencyDp
        {
            get
            {
                return TransactionState.BaseCurrencyDP;
            }
        }

        public TranslatedText Text
        {
            get
            {
                return _text;
            }
            set
            {
                _text = value;
            }
        }

        public int CurrentLangId
        {
            get
            {
                return _currentLangId;
            }
            set
            {
                _currentLangId = value;
            }
        }

        public CurrentServingPeriod CurrentServingPeriod
        {
            get
            {
                return _currentServingPeriod;
            }
            set
            {
                _currentServingPeriod = value;
            }
        }

        /// <summary>
        /// Read-only; the instance is created along with this object.
        /// </summary>
        public KdsDomState KdsDomState
        {
            get
            {
                return _kdsDomState;
            }
        }

        public VoucherOutput VoucherOutputData
        {
            get
            {
                return _voucherOutputData;
            }
            set
            {
                _voucherOutputData = value;
            }
        }

        public long ActiveKitchenThemeID
        {
            get
            {
                return _activeKitchenThemeId;
            }
            set
            {
                _activeKitchenThemeId = value;
            }
        }
    }
}
