/*
 * Holds one entry of a dining table status set: its index within the set, an object key, a name,
 * override image and colors, and two display flags. It exposes its name to DbRecordBase but has no
 * object number of its own, so it keeps the base behavior for object numbers.
 */
using System;
using System;
using Elmetor.Data.BusinessEntities;
using System.Data.SqlClient;
using Elmetor.Platform.Cal;
using Elmetor.PosCore.Extensibility.DataStore;

namespace Elmetor.PosCore.Extensibility.DataStore.DbRecords
{
    public class DbDiningTableStatusDef : DbRecordBase
    {
        public DbKey.DiningTableStatusDefID DiningTableStatusDefID = new DbKey.DiningTableStatusDefID();
        /// <summary>
        /// Key of the owning set. DbDiningTableStatusDefSet holds entries of this type in its
        /// StatusDefinitions list.
        /// </summary>
        public DbKey.DiningTableStatusDefSetID DiningTableStatusDefSetID = new DbKey.DiningTableStatusDefSetID();
        public int StatusDefIndex;
        public string ObjectKey;
        public DbStringEntry Name = new DbStringEntry();
        public DbKey.HierStrucID HierStrucID = new DbKey.HierStrucID();
        public string OverrideImageName;
        public string OverrideColor;
        public string OverrideFgndColor;
        public Bits OptionBits = new Bits(2);

        public Boolean StretchImage
        {
            get { return (OptionBits.CheckBit(1)); }
        }

        public Boolean ShowTextHorizontally
        {
            get { return (OptionBits.CheckBit(2)); }
        }

        public static bool ReferencesFile(String args)
        {
            if (args.ToUpper() == "DINING_TABLE_STATUS_DEF")
                return true;
            return false;
        }


        public override DbStringEntry GetName()
        {
            return Name;
        }

        public override bool SupportsName()
        {
            return true;
        }
    }
}
