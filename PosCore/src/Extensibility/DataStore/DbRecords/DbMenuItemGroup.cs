using System;
using System.Collections.Generic;
using Elmetor.PosCore.Extensibility.Ops;

namespace Elmetor.PosCore.Extensibility.DataStore.DbRecords
{
    public class DbMenuItemGroup : DbRecordBase
    {
        #region Database Fields

        public DbKey.MenuItemGroupID MenuItemGroupID = new DbKey.MenuItemGroupID();
        public DbKey.HierStrucID HierStrucID = new DbKey.HierStrucID();
        public DbStringEntry Name = new DbStringEntry();
        public int ObjectNumber;
        public int Threshold;
        public int TaxClassObjNum;
        public int GroupType;
        
        #endregion

        #region instance data
        /// <summary>
        /// This list is filled separately from the database fields and is what Contains evaluates.
        /// A group with no entries contains nothing.
        /// </summary>
        public List<DbMenuItemGroupDetail> Detail=new List<DbMenuItemGroupDetail>();
        #endregion
        #region public methods
        /// <summary>
        /// Returns TRUE if the given MenuItemDetail is in this object's group.
        /// In essence this is true if any detail item passes, and no Exclude
        /// detail items also pass.
        /// </summary>
        /// <param name="dtl"></param>
        /// <returns></returns>
        public bool Contains(MenuItemDetail dtl)
        {
            bool rv = false;

            foreach (DbMenuItemGroupDetail d in Detail)
            {
                if (d.Contains(dtl))
                {
                    if (d.Exclude)
                        return false;

                    rv = true;
                }
            }

            return rv;
        }

        #endregion

        #region extra methods

        /// <summary>
        /// Returns TRUE if this object could invoke reading a file.
        /// If this returns TRUE then PopulateFile() should be called.
        /// </summary>
        /// <param name="args"></param>
        /// <returns></returns>
        public static bool ReferencesFile(string args)
        {
            if (args.ToUpper() == "MENU_ITEM_GROUP")
            {
                return true;
            }
            if (args.ToUpper() == "MENU_ITEM_GROUP_DETAIL")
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

        #endregion
    }
}
