/*
 * Builds a DbStringTable from a STRING_TABLE row, which is passed in or looked up by StringID, and
 * throws PartNotFound if it is missing. The row's StringNumberID is resolved through
 * StringNumber.Initialize; the other columns are wrapped as keys or copied directly.
 */
using System.Data.EMEADataSource;
using Elmetor.PosCore.Extensibility.DataStore.RawRecords;

namespace Elmetor.PosCore.Extensibility.DataStore.DbRecords
{
    internal class DbStringTableFactory
    {
        // Creates a <see cref="DbStringTable"/> object.
        internal static DbStringTable Create( DataStoreClient ds, long stringID, object source )
        {
            DbStringTable result = new DbStringTable();

            STRING_TABLE stringTable = null;

            // A STRING_TABLE source is used directly and stringID is ignored. Null or any other
            // type leads to the lookup.
            if ( source is STRING_TABLE )
            {
                stringTable = ( STRING_TABLE )source;
            }
            else if ( ( stringTable = ds.Find_STRING_TABLE_By_StringID( stringID ) ) == null )
            {
                string info = "'Find_STRING_TABLE_By_StringID( stringID )' called with " + stringID;
                throw new DataStoreFailedException( DataStoreStatus.PartNotFound, info, RawFileType.STRING_TABLE );
            }

            result.StringID = new DbKey.StringID( stringTable.StringID );
            // The string's number reference is handed to Initialize with the data store, instead
            // of being stored as a plain key like LangID.
            result.StringNumber.Initialize( ds, stringTable.StringNumberID );
            result.LangID = new DbKey.LangID( stringTable.LangID );
            result.HierStrucID = new DbKey.HierStrucID( stringTable.HierStrucID );
            result.PosRef = stringTable.PosRef;
            result.StringText = stringTable.StringText;
            return result;
        }
    }   // End of class DbStringTableFactory

}   // End of namespace Elmetor.PosCore.Extensibility.DataStore.DbRecords
