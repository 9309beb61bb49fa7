/*
 * Maps a table name to a conditional download key; the lookup returns null for every table name
 * passed in.
 */
using Elmetor.PosCore.Common;
using Elmetor.PosCore.Extensibility.DataStore.RawRecords;

namespace Elmetor.PosCore.Extensibility.DataStore
{
    public class ConditionalDownloadTableLookup
    {
        #region Static Methods

        public static string FindTableConditionalDownloadKey(string strTableName)
        {
            return null;
        }

        #endregion Static Methods
    }
}
