/*
 * Keeps serial number records built from raw SERIAL_NUMBER rows, filled through
 * DbSerialNumber.Read rather than Create, and searches them by SerNumID or SerialIndex. Unlike the
 * itemizer lists, indexes here are int, matching the SerialIndex field.
 */
namespace Elmetor.PosCore.DataStore.DbRecords
{
    using System.Collections.Generic;
    using Elmetor.PosCore.DataStore.RawRecords;

    public class SerialNumberList : List<DbSerialNumber>
    {        
        internal void Initialize(DataStoreClient ds, List<SERIAL_NUMBER> list)
        {
            foreach (var r in list)
            {
                DbSerialNumber dbItem = new DbSerialNumber();
                dbItem.Read(ds, r);
                Add(dbItem);
            }
        }

        public DbSerialNumber FindByID(DbKey.SerNumID id)
        {
            foreach (var item in this)
            {
                if (item.SerNumID == id)
                {
                    return item;
                }
            }
            return null;
        }

        /// <summary>
        /// Scans in list order and returns the first record with this SerialIndex, or null when
        /// none has it.
        /// </summary>
        public DbSerialNumber FindByIndex(int index)
        {
            foreach (var item in this)
            {
                if (item.SerialIndex == index)
                {
                    return item;
                }
            }
            return null;
        }

        public bool ExistsByID(DbKey.SerNumID id)
        {
            return (FindByID(id) != null);
        }

        public bool ExistsByIndex(int index)
        {
            return (FindByIndex(index) != null);
        }

        public int IdToIndex(DbKey.SerNumID id)
        {
            var rec = FindByID(id);
            if (rec != null)
            {
                return rec.SerialIndex;
            }

            return 0;
        }

        /// <summary>
        /// When the index is not found the result is a SerNumID built from 0; call ExistsByIndex to
        /// tell a missing index from a record whose ID is 0.
        /// </summary>
        public DbKey.SerNumID IndexToId(int index)
        {
            var rec = FindByIndex(index);
            if (rec != null)
            {
                return rec.SerNumID;
            }

            return new DbKey.SerNumID(0);
        }
    }
}
