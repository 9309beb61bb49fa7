/*
 * Converts one CM_COUNTSHEET_GROUP_DETAIL raw row into a count-sheet group entry. The entry links
 * a count-sheet group to an item unit and carries a sort position, option bits and a name looked
 * up through the data store. The overrides hand ObjectNumber and Name to callers typed as
 * DbRecordBase. Create fills everything from the row or throws when the source is of another type.
 */
using System;
using Elmetor.PosCore.DataStore.RawRecords;
using Elmetor.PosCore.DataStore;
using static Elmetor.PosCore.DataStore.DbRecords.DbKey;

namespace Elmetor.PosCore.DataStore.DbRecords
{
    public class DbCountsheetGroupItems : DbRecordBase
    {
        public CmCountsheetGroupDetailID CmCountsheetGroupDetailID;
        public CmCountsheetGroupID CmCountsheetGroupID;
        public CmItemUnitID CmItemUnitID;
        public HierStrucID HierStrucID;
        public int ObjectNumber;
        /// <summary>
        /// Create fills this by handing the data store and the row's NameID to Initialize.
        /// </summary>
        public DbStringEntry Name;
        public int SortOrder;
        public Bits OptionBits = new Bits(1);

        /// <summary>
        /// Reads bit 1 of OptionBits. After Create that is the row's stored bits; otherwise it is
        /// the Bits(1) default.
        /// </summary>
        public bool TBD { get { return OptionBits.CheckBit(1); } }

        public static bool ReferencesFile(string args)
        {
            if (args.ToUpper() == "CM_COUNTSHEET_GROUP_DETAIL") return true;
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

        /// <summary>
        /// Returning true pairs with GetName, so DbRecordBase callers can read Name.
        /// </summary>
        public override bool SupportsName()
        {
            return true;
        }

        internal static DbCountsheetGroupItems Create(DataStoreClient ds, long cmCountsheetGroupDetailID, object source)
        {
            DbCountsheetGroupItems result = new DbCountsheetGroupItems();
            if (source is CM_COUNTSHEET_GROUP_DETAIL)
            {
                CM_COUNTSHEET_GROUP_DETAIL row = (CM_COUNTSHEET_GROUP_DETAIL)source;
                result.CmCountsheetGroupDetailID = new CmCountsheetGroupDetailID(row.CmCountsheetGroupDetailID);
                result.CmCountsheetGroupID = new CmCountsheetGroupID(row.CmCountsheetGroupID);
                result.CmItemUnitID = new CmItemUnitID(row.CmItemUnitID);
                result.HierStrucID = new HierStrucID(row.HierStrucID);
                result.ObjectNumber = row.ObjectNumber;
                // This call is the only place in the method that uses ds, which is why Create
                // takes the DataStoreClient.
                result.Name.Initialize(ds, row.NameID);
                result.SortOrder = row.SortOrder;
                // The stored bits replace the default Bits(1), and TBD reads from them.
                result.OptionBits = new Bits(row.OptionBits);
            }
            else
            {
                throw new DataStoreFailedException(DataStoreStatus.PartNotFound, "CM_COUNTSHEET_GROUP_DETAIL", RawFileType.CM_COUNTSHEET_GROUP_DETAIL);
            }

            return result;
        }
    }
}
