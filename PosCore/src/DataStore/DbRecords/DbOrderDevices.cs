/*
 * Loads the order devices of one revenue center into a sorted list keyed by each device's order
 * device index, and maps a device ID back to that index by scanning the values.
 */
using System.Collections.Generic;

namespace Elmetor.PosCore.DataStore.DbRecords
{
	/// <summary>
	/// SortedList of DbOrderDevice indexed by OrdDvcIndex
	/// </summary>
	public class DbOrderDevices : SortedList<int, DbOrderDevice>
	{
        public static DbOrderDevices Create(DataStoreClient ds, int revCtrID)
        {
            DbOrderDevices newOne = new DbOrderDevices();
            newOne.Read(ds, revCtrID);
            return newOne;
        }

        private void Read(DataStoreClient ds, int revCtrID)
        {
            List<DbOrderDevice> orderDevices = ds.ReadOrderDeviceList(revCtrID);

            foreach (DbOrderDevice item in orderDevices)
            {
                // Assigning through the indexer means a later device with the same index replaces
                // an earlier one, where Add would throw.
                this[(int)item.OrdDvcIndex] = item;
            }
        }

        /// <summary>
        /// Searches the values in index order and returns the first match; when no device has the
        /// ID it returns 0, so a caller cannot tell a miss from a device whose index is 0.
        /// </summary>
        public int OrdDvcIndexFromID(int orderDeviceID)
        {
            foreach (DbOrderDevice item in Values)
            {
                if ((int)item.OrderDeviceID == orderDeviceID)
                {
                    return item.OrdDvcIndex;
                }
            }

            return 0;
        }
    }
}
