/*
 * Builds a DbCmCashCountThreshold from its raw record, taken from source or fetched by ID, copies
 * its fields and then attaches every class row loaded for it. The child rows are mapped field by
 * field here with the same assignments that DbCmCashCountThresholdClassFactory uses, so a column
 * change has to be made in both places.
 */
using System.Collections.Generic;

namespace Elmetor.PosCore.Extensibility.DataStore.DbRecords
{
	internal class DbCmCashCountThresholdFactory
	{
		internal static DbCmCashCountThreshold Create(DataStoreClient ds, long cmCashCountThresholdID, object source)
		{
			DbCmCashCountThreshold result = new DbCmCashCountThreshold();
			RawRecords.CM_CASH_COUNT_THRESHOLD aRecord = null;

			// Initialize record either by direct cast, or by a database query, try
			// an explicit cast first.
			if (source is RawRecords.CM_CASH_COUNT_THRESHOLD)
			{
				// A raw record passed as source is used as is, but the ID argument is still used
				// below to load the children, so it should match the record.
				aRecord = (RawRecords.CM_CASH_COUNT_THRESHOLD)source;
			}
			else
			{
				aRecord = ds.Find_CM_CASH_COUNT_THRESHOLD_By_CmCashCountThresholdID(cmCashCountThresholdID);
				// Fails with PartNotFound, naming the ID, when no record exists for it.
				if (aRecord == null)
				{
					string message = "'Find_CM_CASH_COUNT_THRESHOLD_By_CmCashCountThresholdID( cmCashCountThresholdID )' called with " + cmCashCountThresholdID;
					throw new DataStoreFailedException(DataStoreStatus.PartNotFound, message, RawFileType.CM_CASH_COUNT_THRESHOLD);
				}
			}

			// Populate record from raw database record
			result.CmCashCountThresholdID = new DbKey.CmCashCountThresholdID(aRecord.CmCashCountThresholdID);
			result.HierStrucID = new DbKey.HierStrucID(aRecord.HierStrucID);
			result.ObjectNumber = aRecord.ObjectNumber;
			// The name stays a string key here and is not resolved through the data store.
			result.NameID = new DbKey.StringNumberID(aRecord.NameID);
			result.MinThreshold = aRecord.MinThreshold;
			result.MaxThreshold = aRecord.MaxThreshold;
			result.MaxCountAttempts = aRecord.MaxCountAttempts;
			result.OptionBits = new Bits(aRecord.OptionBits);

			// Load child records
			List<RawRecords.CM_CASH_COUNT_THRSHLD_CLS> childRecords = ds.Find_CM_CASH_COUNT_THRSHLD_CLS_List_By_CmCashCountThresholdID(cmCashCountThresholdID);
			// The list is created even when no children are found, so the result holds an empty
			// list rather than null.
			result.CashCountThresholdClasses = new List<DbCmCashCountThresholdClass>();
			foreach (RawRecords.CM_CASH_COUNT_THRSHLD_CLS aChildRecord in childRecords)
			{
				DbCmCashCountThresholdClass newChildDbRecord = new DbCmCashCountThresholdClass();
				result.CashCountThresholdClasses.Add(newChildDbRecord);

				newChildDbRecord.CmCashCountThresholdClassID = new DbKey.CmCashCountThresholdClassID(aChildRecord.CmCashCountThresholdClassID);
				newChildDbRecord.HierStrucID = new DbKey.HierStrucID(aChildRecord.HierStrucID);
				newChildDbRecord.ObjectNumber = aChildRecord.ObjectNumber;
				newChildDbRecord.CmCashCountThresholdID = new DbKey.CmCashCountThresholdID(aChildRecord.CmCashCountThresholdID);
				newChildDbRecord.CmItemObjNum = aChildRecord.CmItemObjNum;
				newChildDbRecord.MinThreshold = aChildRecord.MinThreshold;
				newChildDbRecord.MaxThreshold = aChildRecord.MaxThreshold;
			}

			return result;
		}
	}
}
