/*
 * Describes a class of dining tables with cover limits, a default image and colors, and a status
 * definition set referenced by object number. Its name is a StringNumberID key rather than a
 * DbStringEntry. Only the object number is overridden, so GetName and SupportsName fall to
 * DbRecordBase.
 */
using System;
using System;
using Elmetor.Data.BusinessEntities;
using System.Data.SqlClient;
using Elmetor.Platform.Cal;
using Elmetor.PosCore.Extensibility.DataStore;

namespace Elmetor.PosCore.Extensibility.DataStore.DbRecords
{
    public class DbDiningTableClass : DbRecordBase
    {
        public DbKey.DiningTableClassID DiningTableClassID = new DbKey.DiningTableClassID();
        public DbKey.HierStrucID HierStrucID = new DbKey.HierStrucID();
        public int ObjectNumber;
        public DbKey.StringNumberID NameID = new DbKey.StringNumberID();
        /// <summary>
        /// Both cover limits are 16-bit, so values above 32767 cannot be stored.
        /// </summary>
        public Int16 MinimumCovers;
        public Int16 MaximumCovers;
        public string DefaultImageName;
        public string DefaultColor;
        public string DefaultFgndColor;
        public int DiningTableStatusDefSetNum;

        public static bool ReferencesFile(String args)
        {
            if (args.ToUpper() == "DINING_TABLE_CLASS")
                return true;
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
    }
}
