/*
 * Wraps one raw ORDER_TYPE_PARAMETER row as a record. Its option flags are exposed as named
 * boolean properties, each reading one fixed position, from 1 to 11, of OrderTypeOptionBits.
 * Create replaces the default empty Bits with one built from the raw OptionBits, copies the
 * remaining columns, and throws PartNotFound for any other source. The record's object number is
 * its OrdTypeIndex, not a separate column.
 */
using System;
using Elmetor.PosCore.DataStore.RawRecords;
using Elmetor.PosCore.Common.Classes;

namespace Elmetor.PosCore.DataStore.DbRecords
{
    public class DbOrderTypeParameter : DbRecordBase
    {
        public DbKey.OrdTypParamID OrdTypParamID;
        public DbKey.HierStrucID HierStrucID;
        /// <summary>
        /// Until Create replaces it, this empty 11-position Bits makes every flag property return
        /// whatever CheckBit gives for an unset bit.
        /// </summary>
        public Bits OrderTypeOptionBits = new Bits(11);
        public string TaxMask;
        public int OrdTypeIndex;
        /// <summary>
        /// This flag comes from its own raw column (OtIsActive) and is separate from the Active
        /// property, which reads option bit 1; the two can disagree.
        /// </summary>
        public bool OtIsActive;
        public string OrderDeviceMask;
        public int KdsHighlightSchemeID;
        public int OrderMethodObjNum;
        public int OverrideQuoteTime;

        public static void ReloadFile(DataStoreClient ds)
        {
            ds.ReloadFile("ORDER_TYPE_PARAMETER");
        }

        /// <summary>
        /// Each property checks a fixed bit position, so changing a number here changes which
        /// stored option the flag reads.
        /// </summary>
        public bool Active { get { return (OrderTypeOptionBits.CheckBit(1)); } }
        public bool PrintRcptGc { get { return (OrderTypeOptionBits.CheckBit(2)); } }
        public bool PrintReq { get { return (OrderTypeOptionBits.CheckBit(3)); } }
        public bool PrintVdu { get { return (OrderTypeOptionBits.CheckBit(4)); } }
        public bool NoPostTipTotals { get { return (OrderTypeOptionBits.CheckBit(5)); } }
        public bool AutoComboRecognition { get { return (OrderTypeOptionBits.CheckBit(6)); } }
        public bool TransCancelDefault { get { return (OrderTypeOptionBits.CheckBit(7)); } }
        public bool EnableRoutingOrderByOrderType { get { return OrderTypeOptionBits.CheckBit(8); } }
        public bool AllowItemPrintOnItemAllPrepDone { get { return (OrderTypeOptionBits.CheckBit(9)); } }
        public bool SuppressDiningCourse { get { return (OrderTypeOptionBits.CheckBit(10)); } }
        public bool ExemptInclTax { get { return (OrderTypeOptionBits.CheckBit(11)); } }

        /// <summary>
        /// The argument is upper-cased before comparing, so the match ignores case; a null argument
        /// throws.
        /// </summary>
        public static bool ReferencesFile(string args)
        {
            if (args.ToUpper() == "ORDER_TYPE_PARAMETER")
                return true;
            return false;
        }

        /// <summary>
        /// The order type index serves as the object number, so lookups by object number find this
        /// record by OrdTypeIndex.
        /// </summary>
        public override int GetObjectNumber()
        {
            return OrdTypeIndex;
        }

        public override bool SupportsObjectNumber()
        {
            return true;
        }

        /// <summary>
        /// The ordTypParamID argument does not affect the result; every field is taken from the raw
        /// row passed as source.
        /// </summary>
        internal static DbOrderTypeParameter
        Create
        (
            DataStoreClient ds,
            int ordTypParamID,
            object source
        )
        {
            DbOrderTypeParameter item = new DbOrderTypeParameter();
            if (source is ORDER_TYPE_PARAMETER)
            {
                ORDER_TYPE_PARAMETER rawRecord = (ORDER_TYPE_PARAMETER)source;

                item.OrdTypParamID = new DbKey.OrdTypParamID(rawRecord.OrdTypParamID);
                item.HierStrucID = new DbKey.HierStrucID(rawRecord.HierStrucID);
                // This replaces the 11-bit default with a Bits built from the raw OptionBits
                // value.
                item.OrderTypeOptionBits = new Bits(rawRecord.OptionBits);
                item.TaxMask = rawRecord.TaxMask;
                item.OrdTypeIndex = rawRecord.OrdTypeIndex;
                item.OtIsActive = rawRecord.OtIsActive;
                item.OrderDeviceMask = rawRecord.OrderDeviceMask;
                item.KdsHighlightSchemeID = rawRecord.KdsHighlightSchemeID;
                item.OrderMethodObjNum = rawRecord.OrderMethodObjNum;
                item.OverrideQuoteTime = rawRecord.OverrideQuoteTime;
            }
            else
            {
                throw new DataStoreFailedException(DataStoreStatus.PartNotFound, "ORDER_TYPE_PARAMETER", RawFileType.ORDER_TYPE_PARAMETER);
            }

            return ( item );
        }
    }

}
