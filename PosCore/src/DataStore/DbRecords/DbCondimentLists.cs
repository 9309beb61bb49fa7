/*
 * Provides two list types whose Copy builds a new list of the same type, holding one freshly
 * constructed element for each source element in the original order, each filled by that element's
 * CopyFrom using the given copy parameters.
 */
using System.Collections.Generic;

namespace Elmetor.PosCore.DataStore.DbRecords
{
    public class DbCondimentList : List<DbMenuItemDetail>
    {
        public DbCondimentList Copy(CopyItemParameters voidInfo)
        {
            DbCondimentList copy = new DbCondimentList();

            foreach (DbMenuItemDetail item in this)
            {
                DbMenuItemDetail condimentCopy = new DbMenuItemDetail();
                // The copy parameters go to every element's CopyFrom unchanged, so each element
                // applies the same copy rules, and the source list is left untouched.
                condimentCopy.CopyFrom(item, voidInfo);
                copy.Add(condimentCopy);
            }

            return copy;
        }
    }

    public class DbServiceChargeList : List<DbServiceChargeDetail>
    {
        public DbServiceChargeList Copy(CopyItemParameters voidInfo)
        {
            DbServiceChargeList copy = new DbServiceChargeList();

            foreach (DbServiceChargeDetail item in this)
            {
                DbServiceChargeDetail condimentCopy = new DbServiceChargeDetail();
                condimentCopy.CopyFrom(item, voidInfo);
                copy.Add(condimentCopy);
            }

            return copy;
        }
    }
}
