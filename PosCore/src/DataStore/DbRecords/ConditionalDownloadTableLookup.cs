namespace Elmetor.PosCore.DataStore.DbRecords
{
    /**
     * Lookup of the conditional download key for a table.
     */
    public class ConditionalDownloadTableLookup
    {
        /**
         * Find the conditional download key of the given table.
         * 
         * @param strTableName The table name.
         * @return The key, or null if the table has none.
         */
        public static string FindTableConditionalDownloadKey(string strTableName)
        {
            // Every table currently gets null, meaning no conditional download key.
            return null;
        }
    }
}
