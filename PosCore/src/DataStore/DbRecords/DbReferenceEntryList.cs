/*
 * Builds a new list with one fresh DbReferenceDetail per entry, in source order, each filled by
 * CopyFrom with the given copy parameters; an empty list gives an empty copy.
 */
using System.Collections.Generic;

namespace Elmetor.PosCore.DataStore.DbRecords
{
    public class DbReferenceEntryList : List<DbReferenceDetail>
    {
        public DbReferenceEntryList Copy(CopyItemParameters voidInfo)
        {
            DbReferenceEntryList refEntries = new DbReferenceEntryList();

            foreach (DbReferenceDetail oldRef in this)
            {
                DbReferenceDetail newRef = new DbReferenceDetail();
                newRef.CopyFrom(oldRef, voidInfo);
                refEntries.Add(newRef);
            }
            return refEntries;
        }
    }
}
