/*
 * Builds a DbCountsheetGroupItems from a raw group detail record, passed in as source or fetched
 * by ID, and maps its columns, linking it to its group and item unit through DbKey values.
 */
namespace Elmetor.PosCore.Extensibility.DataStore.DbRecords
{
	internal class DbCountsheetGroupItemsFactory
	{
		internal static DbCountsheetGroupItems Create(DataStoreClient ds, long cmCountsheetGroupDetailID, object source)
		{
			DbCountsheetGroupItems result = new DbCountsheetGroupItems();
			RawRecords.CM_COUNTSHEET_GROUP_DETAIL aRecord = null;

			// Initialize record either by direct cast, or by a database query try
			// an explicit cast first.
			if (source is RawRecords.CM_COUNTSHEET_GROUP_DETAIL)
			{
				// With a raw record as source, the ID argument is ignored.
				aRecord = (RawRecords.CM_COUNTSHEET_GROUP_DETAIL)source;
			}
			else
			{
				aRecord = ds.Find_CM_COUNTSHEET_GROUP_DETAIL_By_CmCountsheetGroupDetailID(cmCountsheetGroupDetailID);
				// A missing record throws PartNotFound with the ID, so callers must handle
				// DataStoreFailedException.
				if (aRecord == null)
				{
					string message = "'Find_CM_COUNTSHEET_GROUP_DETAIL_By_CmCountsheetGroupDetailID( cmCountsheetGroupDetailID )' called with " + cmCountsheetGroupDetailID;
					throw new DataStoreFailedException(DataStoreStatus.PartNotFound, message, RawFileType.CM_COUNTSHEET_GROUP_DETAIL);
				}
			}

			// Populate record from raw database record
			result.CmCountsheetGroupDetailID = new DbKey.CmCountsheetGroupDetailID(aRecord.CmCountsheetGroupDetailID);
			result.CmCountsheetGroupID = new DbKey.CmCountsheetGroupID(aRecord.CmCountsheetGroupID);
			result.CmItemUnitID = new DbKey.CmItemUnitID(aRecord.CmItemUnitID);
			result.HierStrucID = new DbKey.HierStrucID(aRecord.HierStrucID);
			result.ObjectNumber = aRecord.ObjectNumber;
			// Name is loaded through the data store from NameID, so this step reads ds even when
			// source was given.
			result.Name.Initialize(ds, aRecord.NameID);
			result.SortOrder = aRecord.SortOrder;
			result.OptionBits = new Bits(aRecord.OptionBits);

			return result;
		}
	}
}
