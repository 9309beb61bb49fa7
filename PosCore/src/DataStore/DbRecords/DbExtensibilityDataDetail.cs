/*
 * Carries data that an extensibility app attaches to a check and turns it into a check detail.
 * ExtensibilityDataInfo gathers the fields from an Ops-level info object. When encryption is
 * requested, it also gathers the workstation key id, the session key and the encryptor. Either
 * that object or the Ops info feeds a DbExtensibilityDataDetail constructor. Each constructor
 * copies the fields, then runs Init to pad the print option bits and set the name. If the Encrypt
 * status bit is set, EncryptData then replaces the plain string and binary data with encrypted
 * buffers.
 */
using System;
using System.Text;
using Elmetor.PosCore.Api;
using Elmetor.PosCore.Bll;
using Elmetor.PosCore.Bll.Payments;
using Elmetor.PosCore.Checks;
using Elmetor.PosCore.Common;
using Elmetor.PosCore.Common.Primitives;
using Elmetor.PosCore.DataStore.RawRecords;
using Elmetor.PosCore.Extensibility.Ops;
using Elmetor.PosCore.Extensibility.PosValues;
using Elmetor.PosCore.Extensibility.Server;
using Elmetor.PosCore.State;
using Elmetor.ReferenceManager;
using Elmetor.PosCore.Common.Classes;

namespace Elmetor.PosCore.DataStore.DbRecords
{
    public class ExtensibilityDataInfo
    {
        /// <summary>
        /// Copied from the source info. When it is true, the constructor below also captures the
        /// key material that DbExtensibilityDataDetail needs in order to encrypt.
        /// </summary>
        public bool Encrypt;

        public string ExtensibilityAppName;
        public string ExtensibilityDataName;
        public string ExtensibilityDataType;
        public string DisplayName;
        public string PrintOptionBits;
        public string StringData;
        public byte[] BinaryData;
        public bool Reprocess { get; set; }

        /// <summary>
        /// Stays 0, with SessionKey null and Encryptor unset, unless Encrypt is true. EncryptData
        /// skips encryption when the key id is 0 or the key is null.
        /// </summary>
        public long WsKeyId = 0;
        public byte[] SessionKey = null;
        public DataEncryptorDelegate Encryptor;

        public ExtensibilityDataInfo()
        {
        }

        public ExtensibilityDataInfo(Elmetor.PosCore.Extensibility.Ops.ExtensibilityDataInfo info, PosAuthenticationState authState, DataEncryptorDelegate encryptor)
        {
            DisplayName = info.Name;
            ExtensibilityAppName = info.ExtensibilityAppName;
            ExtensibilityDataName = info.ExtensibilityDataName;
            ExtensibilityDataType = info.ExtensibilityDataType;
            PrintOptionBits = info.PrintOptionBits;
            StringData = info.StringData;
            BinaryData = info.BinaryData;
            Encrypt = info.Encrypt;
            Reprocess = info.Reprocess;

            // Only encrypted data needs the key id, session key and encryptor. Unencrypted data
            // leaves them at their defaults, which later makes EncryptData do nothing.
            if (info.Encrypt)
            {
                WsKeyId = authState.WorkstationAuthKeyID;
                SessionKey = authState.EncryptedSessionKey;
                Encryptor = encryptor;             
            }
        }
    }

    // No checks in here for VOID or RETURN!  This is entirely dependent on the extensibility app and will have

    [System.Diagnostics.DebuggerDisplay("Extensibility Name={ExtensibilityAppName}, DisplayName={DisplayName}, Datatype = {ExtensibilityDataType}")]
    public class DbExtensibilityDataDetail : CheckDetailItem
    {
        public string DisplayName;
        public string ExtensibilityAppName;
        public string ExtensibilityDataName;
        public string ExtensibilityDataType;
        public string StringData;
        public byte[] BinaryData;
        public long WsKeyId;
        public byte[] SessionKey;

        /// <summary>
        /// Filled by EncryptData with the encryptor's output. Once a buffer is set and non-null,
        /// the matching plain field is cleared.
        /// </summary>
        internal byte[] EncryptedBinaryData = null;
        internal byte[] EncryptedStringData = null;
        

        /// <summary>
        /// This flag and the ones below each read or write one bit of the inherited Status value
        /// instead of a field of their own.
        /// </summary>
        public bool Encrypt
        {
            get { return BitUtils.CheckBit(Status, (int)StatusValue.EXT_DD_ENCRYPT); }
            set { BitUtils.SetBitValue(Status, (int)StatusValue.EXT_DD_ENCRYPT, value); }
        }

        public bool IncludeInBatch
        {
            get { return BitUtils.CheckBit(Status, (int)StatusValue.EXT_DD_INCLUDE_IN_BATCH); }
            set { BitUtils.SetBitValue(Status, (int)StatusValue.EXT_DD_INCLUDE_IN_BATCH, value); }
        }

        public bool PaymentExecuted
        {
            get { return BitUtils.CheckBit(Status, (int)StatusValue.EXT_PAYMENT_EXECUTED); }
            set { BitUtils.SetBitValue(Status, (int) StatusValue.EXT_PAYMENT_EXECUTED, value); }
        }

        public bool VoucherUsedForPayment
        {
            get { return BitUtils.CheckBit(Status, (int)StatusValue.EXT_VOUCHER_USED_FOR_PAYMENT); }
            set { BitUtils.SetBitValue(Status, (int)StatusValue.EXT_VOUCHER_USED_FOR_PAYMENT, value); }
        }

        public bool ConfigurableDetail
        {
            get { return BitUtils.CheckBit(Status, (int)StatusValue.EXT_CONFIGURABLE_DETAIL); }
            set { BitUtils.SetBitValue(Status, (int)StatusValue.EXT_CONFIGURABLE_DETAIL, value); }
        }

        public bool AuthReversed
        {
            get { return BitUtils.CheckBit(Status, (int)StatusValue.EXT_AUTH_REVERSED); }
            set { BitUtils.SetBitValue(Status, (int)StatusValue.EXT_AUTH_REVERSED, value); }
        }

        public bool PropertyEncrypt
        {
            get { return BitUtils.CheckBit(Status, (int)StatusValue.EXT_PROPERTY_ENCRYPT); }
            set { BitUtils.SetBitValue(Status, (int)StatusValue.EXT_PROPERTY_ENCRYPT, value); }
        }


        public DbExtensibilityDataDetail()
        {
            DetailType = DtlType.DtlExtensibilityDataType;
        }

        /// <summary>
        /// Takes the key id and session key as given, even when Encrypt is false. The constructor
        /// that takes ExtensibilityDataInfo only has them when encryption was requested.
        /// </summary>
        public DbExtensibilityDataDetail(Elmetor.PosCore.Extensibility.Ops.ExtensibilityDataInfo info, long wsKeyId, byte[] sessionKey,
                                         DataEncryptorDelegate encryptor)
        {
            DisplayName = info.Name;
            ExtensibilityAppName = info.ExtensibilityAppName;
            ExtensibilityDataName = info.ExtensibilityDataName;
            ExtensibilityDataType = info.ExtensibilityDataType;
            PrintOptionBits = info.PrintOptionBits;
            StringData = info.StringData;
            BinaryData = info.BinaryData;
            // Setting Encrypt writes the status bit that the check after Init reads.
            Encrypt = info.Encrypt;
            WsKeyId = wsKeyId;
            SessionKey = sessionKey;
            Reprocess = info.Reprocess;

            // Init runs after PrintOptionBits and DisplayName are assigned, because it pads the
            // first and builds Name from the second.
            Init();

            if (Encrypt)
            {
                EncryptData(encryptor);
            }
        }

        /// <summary>
        /// Uses the key material and encryptor already gathered in ExtensibilityDataInfo. These are
        /// only present when that info had Encrypt set.
        /// </summary>
        public DbExtensibilityDataDetail(Elmetor.PosCore.DataStore.DbRecords.ExtensibilityDataInfo info)
        {
            DisplayName = info.DisplayName;
            ExtensibilityAppName = info.ExtensibilityAppName;
            ExtensibilityDataName = info.ExtensibilityDataName;
            ExtensibilityDataType = info.ExtensibilityDataType;
            PrintOptionBits = info.PrintOptionBits;
            StringData = info.StringData;
            BinaryData = info.BinaryData;
            Encrypt = info.Encrypt;
            WsKeyId = info.WsKeyId;
            SessionKey = info.SessionKey;
            Reprocess = info.Reprocess;

            Init();

            if (Encrypt)
            {
                EncryptData(info.Encryptor);
            }
        }

        /// <summary>
        /// Pads the print option bits to 40 characters, sets Name from DisplayName and fixes
        /// SalesCount at 1.
        /// </summary>
        private void Init()
        {
            DetailType = DtlType.DtlExtensibilityDataType;

            // A short string is extended with '0' characters and cut to 40, so "101" becomes "101"
            // followed by 37 zeros. A null string, or one of 40 characters or more, is left
            // unchanged.
            if (PrintOptionBits != null && PrintOptionBits.Length < 40)
            {
                PrintOptionBits = String.Format("{0}0000000000000000000000000000000000000000000000000000000000000000", PrintOptionBits).Substring(
                    0, 40);
            }

            if (DisplayName != null)
            {
                Name = new DbStringEntry(DisplayName);
            }
            // SetCount is overridden to do nothing, so this is the count the detail keeps.
            SalesCount = 1;
        }

        /// <summary>
        /// Does nothing unless there is an encryptor, a nonzero key id and a session key. When any
        /// of these is missing, the plain data stays even though the Encrypt bit is set.
        /// </summary>
        internal void EncryptData(DataEncryptorDelegate encryptor)
        {
            if (encryptor != null && WsKeyId != 0L && SessionKey != null)
            {
                if (StringData != null)
                {
                    // The string is encrypted as its UTF-16 bytes. An empty string gives no bytes,
                    // so it is not encrypted and stays as it is.
                    byte[] buffIn = new UnicodeEncoding().GetBytes(StringData);

                    // The plain text is dropped only when the encryptor reports success and
                    // returns a buffer. A failed encryption leaves StringData in place.
                    if (buffIn != null && buffIn.Length > 0 && encryptor(buffIn, out EncryptedStringData))
                    {
                        if (EncryptedStringData != null)
                        {
                            StringData = null;
                        }
                    }
                }

                // Binary data follows the same rule: it is cleared only after a successful
                // encryption that returns a non-null buffer.
                if (BinaryData != null && encryptor(BinaryData, out EncryptedBinaryData))
                {
                    if (EncryptedBinaryData != null)
                    {
                        BinaryData = null;
                    }
                }
            }          
        }

        /// <summary>
        /// Return if this thing supports the SumToSeat option
        /// </summary>
        public override bool SupportsSeats
        {
            get
            {
                // Seat support is enabled for one app name only, compared exactly and with case
                // sensitivity.
                if (ExtensibilityAppName == "CRMLink")
                {
                    return true;
                }
                return false;
            }
        }

        public bool IsCheckInfo
        {
            get
            {
                // Matches any app name that begins with the fixed prefix. The comparison is
                // case-sensitive and uses the current culture. A null or empty name returns false.
                if (!string.IsNullOrEmpty(ExtensibilityAppName) && ExtensibilityAppName.StartsWith("ELMETORChkInfo"))
                {
                    return true;
                }

                return false;
            }
        }
        
        public bool IsDTOExtensibilityDetail
        {
            get
            {
                if (!string.IsNullOrEmpty(ExtensibilityAppName))
                {
                    // Exactly two app names count. Any other name, or a null or empty one, returns
                    // false.
                    if (ExtensibilityAppName == "Elmetor.Ops.Customer" ||
                    ExtensibilityAppName == "Elmetor.Ops.OrderStatusHistory")
                    {
                        return true;
                    }
                }

                return false;
            }
        }

        /// <summary>
        /// Copies the fields and encrypted buffers as they are and changes no value for a void or
        /// negated copy. The array fields end up referring to the same arrays as the source.
        /// </summary>
        public override void CopyFrom(CheckDetailItem sourceIn, CopyItemParameters copyParams)
        {
            var source = sourceIn as DbExtensibilityDataDetail;
            base.CopyFrom(sourceIn, copyParams);

            Name = source.Name;
            DisplayName = source.DisplayName;
            ExtensibilityAppName = source.ExtensibilityAppName;
            ExtensibilityDataName = source.ExtensibilityDataName;
            ExtensibilityDataType = source.ExtensibilityDataType;
            StringData = source.StringData;
            BinaryData = source.BinaryData;
            WsKeyId = source.WsKeyId;
            SessionKey = source.SessionKey;
            // The encrypted buffers are copied along with the plain fields, so a copy of an
            // encrypted detail stays encrypted without calling EncryptData again.
            EncryptedStringData = source.EncryptedStringData;
            EncryptedBinaryData = source.EncryptedBinaryData;
            SalesCount = source.SalesCount;
            Reprocess = source.Reprocess;
        }

        public override bool PrintsOnThisDevice(EDevice device)
        {
            // Details from apps in ListOfQuebecSRMReferences never show on any device.
            if (ListOfQuebecSRMReferences.EqualsExtensibilityAppName(ExtensibilityAppName))
            {
                return false;
            }

            // Without print option bits, a top-level detail shows everywhere, while one that has a
            // Parent shows nowhere.
            if (PrintOptionBits == null)
            {
                if (Parent != null)
                {
                    return false;
                }

                return true;
            }
            EDevice customDevice = EDevice.PL_NONE;
            // The customer receipt also shows the detail when the extensibility customer-receipt
            // option is configured.
            if (device == EDevice.PL_CUST_RCPT)
            {
                customDevice = EDevice.PL_EXTENSIBILITY_CUST_RCPT;
            }
            else if (device.IsDisplay() || device.IsJournal())
            {
                // Displays and journals are checked against the customer-receipt option together
                // with the extensibility display option. For example, a journal shows the detail
                // when either option is configured. Other devices use only their own option.
                device = EDevice.PL_CUST_RCPT;
                customDevice = EDevice.PL_EXTENSIBILITY_DISPLAY;
            }
            bool printsOnThisDevice = IsConfiguredToPrint(device);
            if (customDevice != EDevice.PL_NONE)
            {
                printsOnThisDevice |= IsConfiguredToPrint(customDevice);
            }
            return printsOnThisDevice;
        }

        public override void SetCount(int newCount)
        {
            // Don't touch it
            // We don't really want to change the count, since this isn't a real item anyway
        }

        /// <summary>
        /// Voidable unless the NotVoidable flag is set.
        /// </summary>
        public override bool TypeIsVoidable()
        {
            return !NotVoidable;
        }

    }
}
