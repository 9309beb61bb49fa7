using System.Collections.Generic;

namespace Elmetor.PosCore.Extensibility
{
    /// <summary>
    /// Can return by ContentDataID
    /// </summary>
    public class DllEntryList : List<DllEntry>
    {
        /// <summary>
        /// Add an item to the list
        /// </summary>
        /// <param name="filename"></param>
        /// <param name="dataBlob"></param>
        /// <param name="contentDataID"></param>
        /// <param name="writeToHandlers"></param>
        public void Add(string filename, byte[] dataBlob, long contentDataID, bool writeToHandlers)
        {
            // FinalDiskFilename and FileExists are left unset until WriteDllsToDisk resolves the
            // entry.
            DllEntry newEntry = new DllEntry();
            newEntry.WriteToDiskFilename = filename;
            newEntry.DataBlob = dataBlob;
            newEntry.ContentDataID = contentDataID;
            newEntry.WriteToHandlers = writeToHandlers;
            this.Add(newEntry);
        }

        /// <summary>
        /// Search and return the file entry by ID
        /// </summary>
        /// <param name="id">Database ID of the file entry</param>
        /// <returns>DllEntry, or null if not found</returns>
        public DllEntry FindByContentDataID(long id)
        {
            // Linear search; with duplicate IDs the first added entry wins, and null is returned
            // when none match.
            foreach (DllEntry entry in this)
            {
                if (entry.ContentDataID == id)
                {
                    return entry;
                }
            }
            return null;
        }
    }
}
