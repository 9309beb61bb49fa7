/***********************************************************
 *   DbWaitQuoteInterval
 * 
 ***********************************************************/
using wsDataStoreTaskLib;
using Elmetor.PosCore.DataStore;
using Elmetor.PosCore.DataStore.RawRecords;

namespace Elmetor.PosCore.DataStore.DbRecords
{
    /// <summary>
    /// Wait quote interval taken from one GMS_WAIT_QUOTE_TIME record: the interval value, an object
    /// number, and a name.
    /// </summary>
    public class DbWaitQuoteInterval : DbRecordBase
    {
        public DbKey.WaitQuoteInvervalId WaitQuoteInvervalId;
        public DbKey.HierStrucID HierStrucID;
        /// <summary>
        /// Copied as a short straight from the record; no unit conversion is applied here.
        /// </summary>
        public short WaitQuoteInterval;
        public int ObjectNumber;
        /// <summary>
        /// Filled in Create through the data store client. This class does not override GetName or
        /// SupportsName, so the name is reachable only through this field.
        /// </summary>
        public DbStringEntry NameId;


        /// <summary>
        /// Case-insensitive match on GMS_WAIT_QUOTE_TIME, the raw file name, not on the class name;
        /// a null args throws.
        /// </summary>
        public static bool ReferencesFile(string args)
        {

            if (args.ToUpper() == "GMS_WAIT_QUOTE_TIME")
            {
                return true;
            }
            return false;
        }

        override public int GetObjectNumber()
        {
            return ObjectNumber;
        }

        override public bool SupportsObjectNumber()
        {
            return true;
        }

        /// <summary>
        /// The waitQuoteInvervalId argument is not read. A source that is not a GMS_WAIT_QUOTE_TIME
        /// throws PartNotFound.
        /// </summary>
        internal static DbWaitQuoteInterval Create(DataStoreClient ds, long waitQuoteInvervalId, object source)
        {
            var newRec = new DbWaitQuoteInterval();

            if (source is GMS_WAIT_QUOTE_TIME)
            {

                var record = (GMS_WAIT_QUOTE_TIME)source;

                newRec.WaitQuoteInvervalId = new DbKey.WaitQuoteInvervalId(record.WaitQuoteInvervalId);
                newRec.HierStrucID = new DbKey.HierStrucID(record.HierStrucID);
                newRec.WaitQuoteInterval = record.WaitQuoteInterval;
                newRec.ObjectNumber = record.ObjectNumber;
                newRec.NameId.Initialize(ds, record.NameId);
            }
            else
            {
                throw new DataStoreFailedException(DataStoreStatus.PartNotFound, "GMS_WAIT_QUOTE_TIME", RawFileType.GMS_WAIT_QUOTE_TIME);
            }


            return newRec;
        }
    }
}
