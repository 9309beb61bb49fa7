/*
 * Builds a new list holding a fresh DbExtensibilityDataDetail for each entry, in the same order,
 * each filled by CopyFrom with the same copy parameters. An empty list gives an empty copy.
 */
using System.Collections.Generic;

namespace Elmetor.PosCore.DataStore.DbRecords
{
    public class DbExtensibilityDataDetailList : List<DbExtensibilityDataDetail>
    {
        public DbExtensibilityDataDetailList Copy(CopyItemParameters voidInfo)
        {
            DbExtensibilityDataDetailList extDataEntries = new DbExtensibilityDataDetailList();

            foreach (DbExtensibilityDataDetail oldExtData in this)
            {
                // Creating a new object for each entry means the returned list and this list never
                // hold the same detail instances.
                DbExtensibilityDataDetail newExtData = new DbExtensibilityDataDetail();
                newExtData.CopyFrom(oldExtData, voidInfo);
                extDataEntries.Add(newExtData);
            }

            return extDataEntries;
        }
    }
}
