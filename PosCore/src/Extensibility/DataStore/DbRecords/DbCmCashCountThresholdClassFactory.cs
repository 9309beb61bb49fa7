/*
 * Builds a DbCmCashCountThresholdClass from its raw record, which is either handed in directly or
 * fetched from the data store by ID, then copies each field and wraps the ID columns in their
 * DbKey types.
 */
namespace Elmetor.PosCore.Extensibility.DataStore.DbRecords
{
	internal class DbCmCashCountThresholdClassFactory
	{
		internal static DbCmCashCountThresholdClass Create(DataStoreClient ds, long cmCashCountThresholdClassID, object source)
		{
			DbCmCashCountThresholdClass result = new DbCmCashCountThresholdClass();
			RawRecords.CM_CASH_COUNT_THRSHLD_CLS aRecord = null;

			// Initialize record either by direct cast, or by a database query, try
			// an explicit cast first.
			if (source is RawRecords.CM_CASH_COUNT_THRSHLD_CLS)
			{
				// When source is already the raw record, the ID argument is not used for the
				// lookup.
				aRecord = (RawRecords.CM_CASH_COUNT_THRSHLD_CLS)source;
			}
			else
			{
				aRecord = ds.Find_CM_CASH_COUNT_THRSHLD_CLS_By_CmCashCountThresholdClassID(cmCashCountThresholdClassID);
				// A missing record is fatal: the exception carries PartNotFound, the requested ID
				// and the record type, so callers can see which lookup failed.
				if (aRecord == null)
				{
					string message = "'Find_CM_CASH_COUNT_THRSHLD_CLS_By_CmCashCountThresholdClassID( cmCashCountThresholdClassID )' called with " + cmCashCountThresholdClassID;
					throw new DataStoreFailedException(DataStoreStatus.PartNotFound, message, RawFileType.CM_CASH_COUNT_THRSHLD_CLS);
				}
			}

			// Populate record from raw database record
			result.CmCashCountThresholdClassID = new DbKey.CmCashCountThresholdClassID(aRecord.CmCashCountThresholdClassID);
			result.HierStrucID = new DbKey.HierStrucID(aRecord.HierStrucID);
			result.ObjectNumber = aRecord.ObjectNumber;
			result.CmCashCountThresholdID = new DbKey.CmCashCountThresholdID(aRecord.CmCashCountThresholdID);
			result.CmItemObjNum = aRecord.CmItemObjNum;
			result.MinThreshold = aRecord.MinThreshold;
			result.MaxThreshold = aRecord.MaxThreshold;

			return result;
		}
	}
}
