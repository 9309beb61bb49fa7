/*
 * Ties a menu item class, by MenuItemClassID, to an SLU with two threshold/level pairs, a
 * passthrough switch, and minimum and maximum values; all of these are 16-bit except SluIndex. It
 * matches only REQUIRED_CONDIMENT and keeps the DbRecordBase defaults for object number and name.
 */
using System;
using System;
using Elmetor.Data.BusinessEntities;
using System.Data.SqlClient;
using Elmetor.Platform.Cal;
using Elmetor.PosCore.Extensibility.DataStore;

namespace Elmetor.PosCore.Extensibility.DataStore.DbRecords
{
    public class DbRequiredCondiment : DbRecordBase
    {
        public DbKey.ReqdCndmntID ReqdCndmntID = new DbKey.ReqdCndmntID();
        public DbKey.HierStrucID HierStrucID = new DbKey.HierStrucID();
        public DbKey.MenuItemClassID MenuItemClassID = new DbKey.MenuItemClassID();
        public int SluIndex;
        public short Threshold1;
        public short Threshold1Level;
        public short Threshold2;
        public short Threshold2Level;
        public Boolean Passthrough;
        public short MinimumValue;
        public short MaximumValue;

        public static bool ReferencesFile(String args)
        {
            if (args.ToUpper() == "REQUIRED_CONDIMENT")
                return true;
            return false;
        }


    }
}
