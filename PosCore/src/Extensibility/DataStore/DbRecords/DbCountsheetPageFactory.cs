/*
 * Builds a DbCountsheetPage from its raw record, given as source or fetched by ID, and copies its
 * keys, object number, name and sort order; unlike the group factories, it copies no option bits.
 */
namespace Elmetor.PosCore.Extensibility.DataStore.DbRecords
{
	internal class DbCountsheetPageFactory
	{
		internal static DbCountsheetPage Create(DataStoreClient ds, long cmCountsheetPageID, object source)
		{
			DbCountsheetPage result = new DbCountsheetPage();
			RawRecords.CM_COUNTSHEET_PAGE aRecord = null;

			// Initialize record either by direct cast, or by a database query try
			// an explicit cast first.
			if (source is RawRecords.CM_COUNTSHEET_PAGE)
			{
				aRecord = (RawRecords.CM_COUNTSHEET_PAGE)source;
			}
			else
			{
				aRecord = ds.Find_CM_COUNTSHEET_PAGE_By_CmCountsheetPageID(cmCountsheetPageID);
				// Throws DataStoreFailedException with PartNotFound and the requested ID when no
				// page exists.
				if (aRecord == null)
				{
					string message = "'Find_CM_COUNTSHEET_PAGE_By_CmCountsheetPageID( cmCountsheetPageID )' called with " + cmCountsheetPageID; 
					throw new DataStoreFailedException(DataStoreStatus.PartNotFound, message, RawFileType.CM_COUNTSHEET_PAGE);
				}
			}

			// Populate record from raw database record
			result.CmCountsheetPageID = new DbKey.CmCountsheetPageID(aRecord.CmCountsheetPageID);
			result.HierStrucID = new DbKey.HierStrucID(aRecord.HierStrucID);
			result.CmCountsheetID = new DbKey.CmCountSheetID(aRecord.CmCountsheetID);
			result.ObjectNumber = aRecord.ObjectNumber;
			// Name is resolved through the data store from NameID.
			result.Name.Initialize(ds, aRecord.NameID);
			result.SortOrder = aRecord.SortOrder;

			return result;
		}
	}
}
