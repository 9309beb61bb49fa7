/*
 * Builds an in-memory print class record from a raw PRINT_CLASS row and exposes its option bits
 * both as flags and as an encoded print-option string. Create copies each column from the source
 * row, resolves the name through the data store client, and throws when given any other type.
 * ReferencesFile tells callers whether a raw file name is the one file this record is built from.
 */
using System;
using EMC.Data.Constants;
using Elmetor.PosCore.DataStore.RawRecords;
using Elmetor.PosCore.DataStore.Scripting;

namespace Elmetor.PosCore.DataStore.DbRecords
{
    public class DbPrintClass : DbRecordBase
    {
        public const int NUMBER_OF_PRINT_OPTIONS = 40;
        public DbKey.PrintClassID PrintClassID;
        public DbKey.HierStrucID HierStrucID;
        public DbStringEntry Name;
        public int ObjectNumber;
        public Bits OptionBits = new Bits( LUP_PRINT_CLASS_OPTION_BITS.MAX );
        public string OrderDeviceOutput;
        public int RoutingGroupObjNum;
        /// <summary>
        /// Recomputed on every read: the encoded option bits come first and the order device output
        /// string is appended after them.
        /// </summary>
        public string PrintOptionBits { get { return OpsOptionBits + OrderDeviceOutput; } }  // Memory only
        public string OpsOptionBits { get { return SetPrintOptionBits.Set( OptionBits ); } }  // Memory only
        public bool TBD { get { return OptionBits.CheckBit( LUP_PRINT_CLASS_OPTION_BITS.TBD ); } }

        public static bool ReferencesFile( string args )
        {
            // The argument is upper-cased before the comparison, so a null argument throws instead
            // of returning false.
            if ( args.ToUpper() == LupRawFile.PRINT_CLASS )
            {
                return true;
            }
            return false;
        }

        public override int GetObjectNumber()
        {
            return ObjectNumber;
        }

        public override bool SupportsObjectNumber()
        {
            return true;
        }

        public override DbStringEntry GetName()
        {
            return Name;
        }
        public override bool SupportsName()
        {
            return true;
        }


        /// <summary>
        /// The printClassID argument is not read here; the record's key comes from the source row.
        /// </summary>
        internal static DbPrintClass Create( DataStoreClient ds, long printClassID, object source )
        {
            DbPrintClass newRow = new DbPrintClass();

            if ( source is PRINT_CLASS )
            {
                PRINT_CLASS srcRow = (PRINT_CLASS) source;
                newRow.PrintClassID = new Elmetor.PosCore.DataStore.DbRecords.DbKey.PrintClassID( srcRow.PrintClassID );
                newRow.HierStrucID = new Elmetor.PosCore.DataStore.DbRecords.DbKey.HierStrucID( srcRow.HierStrucID );
                // The name is resolved from the row's NameID through the data store client, not
                // copied as text.
                newRow.Name.Initialize( ds, srcRow.NameID );
                newRow.ObjectNumber = srcRow.ObjectNumber;
                // Replaces the default-sized bits from the field initializer with bits built from
                // the stored value, which TBD and OpsOptionBits then read.
                newRow.OptionBits = new Bits( srcRow.OptionBits );
                newRow.OrderDeviceOutput = srcRow.OrderDeviceOutput;
                newRow.RoutingGroupObjNum = srcRow.RoutingGroupObjNum;
            }
            else
            {
                throw new DataStoreFailedException( DataStoreStatus.PartNotFound, LupRawFile.PRINT_CLASS, RawFileType.PRINT_CLASS );
            }

            return newRow;
        }
    }
}
