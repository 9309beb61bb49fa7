/*
 * Builds a DbCountsheetGroup from its raw record, taken from source or fetched by ID, and copies
 * its fields, wrapping most IDs in DbKey types and OptionBits in Bits.
 */
namespace Elmetor.PosCore.Extensibility.DataStore.DbRecords
{
	internal class DbCountsheetGroupFactory
	{
		internal static DbCountsheetGroup Create(DataStoreClient ds, long cmCountsheetGroupID, object source)
		{
			DbCountsheetGroup result = new DbCountsheetGroup();
			RawRecords.CM_COUNTSHEET_GROUP aRecord = null;

			// Initialize record either by direct cast, or by a database query try
			// an explicit cast first.
			if (source is RawRecords.CM_COUNTSHEET_GROUP)
			{
				aRecord = (RawRecords.CM_COUNTSHEET_GROUP)source;
			}
			else
			{
				aRecord = ds.Find_CM_COUNTSHEET_GROUP_By_CmCountsheetGroupID(cmCountsheetGroupID);
				// When no record matches, this raises DataStoreFailedException with PartNotFound
				// and the requested ID.
				if (aRecord == null)
				{
					string message = "'Find_CM_COUNTSHEET_GROUP_By_CmCountsheetGroupID( cmCountsheetGroupID )' called with " + cmCountsheetGroupID;
					throw new DataStoreFailedException(DataStoreStatus.PartNotFound, message, RawFileType.CM_COUNTSHEET_GROUP);
				}
			}

			// Populate record from raw database record
			result.CmCountsheetGroupID = new DbKey.CmCountsheetGroupID(aRecord.CmCountsheetGroupID);
			// CmCountsheetID is copied as the raw value, not wrapped in a DbKey like the other
			// IDs.
			result.CmCountsheetID = aRecord.CmCountsheetID;
			result.HierStrucID = new DbKey.HierStrucID(aRecord.HierStrucID);
			result.CmItemID = new DbKey.CmItemID(aRecord.CmItemID);
			result.ObjectNumber = aRecord.ObjectNumber;
			// The name is resolved through the data store from NameID instead of being kept as a
			// key.
			result.Name.Initialize(ds, aRecord.NameID);
			result.CmCountsheetPageID = new DbKey.CmCountsheetPageID(aRecord.CmCountsheetPageID);
			result.SortOrder = aRecord.SortOrder;
			result.OptionBits = new Bits(aRecord.OptionBits);

			return result;
		}
	}
}
