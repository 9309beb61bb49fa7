/*
 * A reference detail holds text entered against a check, along with a numeric subtype and status
 * bits for plain-text saving and masking. Descriptor returns a masked form when the mask bit is
 * set, while DescriptorUNMASKED always returns the stored text. CopyFrom reads the unmasked text.
 * The detail shows on the display, guest check, customer receipt and journal only.
 */
using System;
using Elmetor.PosCore.Common;
using Elmetor.PosCore.Common.Classes;
using Elmetor.PosCore.Common.Primitives;
using Elmetor.PosCore.DataStore.RawRecords;

namespace Elmetor.PosCore.DataStore.DbRecords
{
    public class DbReferenceDetail : CheckDetailItem
    {
        /// <summary>
        /// SubTypeNum stores these as int values, and the constructor casts the chosen one.
        /// </summary>
        public enum RefSubType
        {
            REF_TD_NORMAL = 0,
            REF_TD_DHC_FMT_DASH = 1,
            REF_TD_TRK_1_NAME = 2,
            REF_TD_SPLIT_CHK_NUM = 3,
            REF_TD_THAI_INVOICE = 4,
            REF_TD_THAI_ACCOUNT = 5,
            REF_TD_TXEX_REFNO = 6,
            REF_TD_TAX_SHIFT = 7,
            REF_TD_PRICE_OVER = 8,
            REF_TD_TAIWAN_GUI = 9,
            REF_TD_DBCS_ENTRY = 10,
            REF_TD_CC_AUTH_NUM = 11,
            REF_TD_SVC_ENTRY = 12,
            REF_TD_SVC_BALANCE = 13,
            REF_TD_ITM_PLATING = 14,
            REF_TD_ORDER_TYPE = 15,
            REF_TD_COMMAND_MODULE_PARENT = 16, // CMP.CheckNumber
            REF_TD_TXEX_CHECK = 17,
            REF_TD_CHARGE_TIP_PERCENTAGE = 18,
            REF_TD_DSC_DEBUG = 99, // Only used on the GRF.DiscountTester screen to transfer debug messages
        }

        /// <summary>
        /// Holds a RefSubType value as an int.
        /// </summary>
        public int SubTypeNum;


        /// <summary>
        /// This flag and MaskReferenceEntry each use one bit of the inherited Status value.
        /// </summary>
        public bool SaveDataInPlainText
        {
            get { return BitUtils.CheckBit(Status, (int)StatusValue.REF_SAVE_PLAIN_TEXT); }
            set { BitUtils.SetBitValue(Status, (int)StatusValue.REF_SAVE_PLAIN_TEXT, value); }
        }

        public bool MaskReferenceEntry
        {
            get { return BitUtils.CheckBit(Status, (int)StatusValue.REF_MASK_REFERENCE_VALUE); }
            set { BitUtils.SetBitValue(Status, (int)StatusValue.REF_MASK_REFERENCE_VALUE, value); }
        }

        /// <summary>
        /// Backing text for both Descriptor and DescriptorUNMASKED. It starts empty.
        /// </summary>
        public string _Descriptor = String.Empty;


        /// <summary>
        /// Leaves DetailType, StatusExtraValue and SubTypeNum at their defaults, unlike the
        /// constructor below.
        /// </summary>
        public DbReferenceDetail()
        {
        }

        public DbReferenceDetail(string desc, StatusValue type, RefSubType subType)
        {
            DetailType = DtlType.DtlRefType;
            // The StatusValue passed in is stored in StatusExtraValue as its int value.
            StatusExtraValue = (int)type;
            // A null description is stored as an empty string.
            Descriptor = desc ?? String.Empty;
            SubTypeNum = (int)subType;
        }

        public override void CopyFrom(CheckDetailItem sourceIn, CopyItemParameters copyParams)
        {
            var source = sourceIn as DbReferenceDetail;
            base.CopyFrom(sourceIn, copyParams);
            // Reads the raw value, so a masked source hands its unmasked text to the copy rather
            // than the masked display.
            Descriptor = source.DescriptorUNMASKED ?? String.Empty;
            SubTypeNum = source.SubTypeNum;
        }

        public override bool PrintsOnThisDevice(EDevice device)
        {
            // Only these four device types return true. Every other device returns false.
            switch (device)
            {
                case EDevice.PL_DISPLAY:   // ALWAYS prints on displays, they just don't print
                case EDevice.PL_GST_CHK:
                case EDevice.PL_CUST_RCPT:   // Drops through to 'JOURNAL'
                case EDevice.PL_JOURNAL:
                    return true;
            }
            return false;
        }

        /*************************************************
        * PROPERTIES
        *************************************************/
        public string DescriptorUNMASKED
        {
            get
            {
                return _Descriptor;
            }
            set
            {
                _Descriptor = value;
            }
        }

        /// <summary>
        /// Only the getter masks. The setter always stores the raw text, so the masked form is
        /// rebuilt on each read through SafeByteArray.ToMaskedString with '*' and 4.
        /// </summary>
        public string Descriptor
        {
            get
            {
                if(MaskReferenceEntry)
                {
                    return (new SafeByteArray(_Descriptor)).ToMaskedString('*', 4);                    
                }
                return _Descriptor;
            }
            set
            {
                _Descriptor = value;
            }
        }
    }
}
