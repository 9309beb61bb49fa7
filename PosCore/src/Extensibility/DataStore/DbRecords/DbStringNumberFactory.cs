/*
 * Builds a DbStringNumber from a STRING_NUMBERS row, which is supplied or looked up by id, and
 * throws PartNotFound when neither is available. The StringNumber member is initialized through
 * the data store, while the remaining columns are copied directly.
 */
using System.Data.EMEADataSource;
using Elmetor.PosCore.Extensibility.DataStore.RawRecords;

namespace Elmetor.PosCore.Extensibility.DataStore.DbRecords
{
    internal class DbStringNumberFactory
    {
        // Creates a <see cref="DbStringNumber"/> object.
        internal static DbStringNumber Create( DataStoreClient ds, long stringNumberID, object source )
        {
            DbStringNumber result = new DbStringNumber();

            STRING_NUMBERS stringNumber = null;

            // A STRING_NUMBERS source skips the lookup and stringNumberID is not read. Null or any
            // other type triggers the lookup.
            if ( source is STRING_NUMBERS )
            {
                stringNumber = ( STRING_NUMBERS )source;
            }
            else if ( ( stringNumber = ds.Find_STRING_NUMBERS_By_StringNumberID( stringNumberID ) ) == null )
            {
                string info = "'Find_STRING_NUMBERS_By_StringNumberID( stringNumberID )' called with " + stringNumberID;
                throw new DataStoreFailedException( DataStoreStatus.PartNotFound, info, RawFileType.STRING_NUMBERS );
            }

            // StringNumber is initialized with the data store and the row's own StringNumberID,
            // not the id argument, so it always matches the row actually used.
            result.StringNumber.Initialize(ds, stringNumber.StringNumberID);
            result.HierStrucID = new DbKey.HierStrucID(stringNumber.HierStrucID);
            result.FileNum = stringNumber.FileNum;
            result.ObjectNumber = stringNumber.ObjectNumber;
            result.DefSequenceNum = stringNumber.DefSequenceNum;
            result.PrSequenceNum = stringNumber.PrSequenceNum;
            result.PosRef = stringNumber.PosRef;
            return result;
        }
    }   // End of class DbStringNumberFactory

}   // End of namespace Elmetor.PosCore.Extensibility.DataStore.DbRecords
