/***********************************************************
 *   DbKdsThemeOrderType
 * 
 ***********************************************************/
using wsDataStoreTaskLib;
using Elmetor.PosCore.DataStore;
using Elmetor.PosCore.DataStore.RawRecords;

namespace Elmetor.PosCore.DataStore.DbRecords
{
    /// <summary>
    /// Order type settings within a KDS theme: an order type index and an order device mask, copied
    /// from one KDS_THEME_ORDER_TYPE record.
    /// </summary>
    public class DbKdsThemeOrderType : DbRecordBase
    {
        public DbKey.KdsThemeOrderTypeID KdsThemeOrderTypeID;
        public DbKey.HierStrucID HierStrucID;
        public int OrdTypeIndex;
        public DbKey.KdsThemeID KdsThemeID;
        /// <summary>
        /// Copied verbatim as a string; this class neither decodes nor validates it.
        /// </summary>
        public string OrderDeviceMask;


        /// <summary>
        /// Case-insensitive match on KDS_THEME_ORDER_TYPE only; a null args throws.
        /// </summary>
        public static bool ReferencesFile(string args)
        {

            if (args.ToUpper() == "KDS_THEME_ORDER_TYPE")
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// The kdsThemeOrderTypeID argument is not read. Any source type other than
        /// KDS_THEME_ORDER_TYPE throws PartNotFound.
        /// </summary>
        internal static DbKdsThemeOrderType Create(DataStoreClient ds, long kdsThemeOrderTypeID, object source)
        {
            var newRec = new DbKdsThemeOrderType();

            if (source is KDS_THEME_ORDER_TYPE)
            {

                var record = (KDS_THEME_ORDER_TYPE)source;

                newRec.KdsThemeOrderTypeID = new DbKey.KdsThemeOrderTypeID(record.KdsThemeOrderTypeID);
                newRec.HierStrucID = new DbKey.HierStrucID(record.HierStrucID);
                newRec.OrdTypeIndex = record.OrdTypeIndex;
                newRec.KdsThemeID = new DbKey.KdsThemeID(record.KdsThemeID);
                newRec.OrderDeviceMask = record.OrderDeviceMask;
            }
            else
            {
                throw new DataStoreFailedException(DataStoreStatus.PartNotFound, "KDS_THEME_ORDER_TYPE", RawFileType.KDS_THEME_ORDER_TYPE);
            }


            return newRec;
        }
    }
}
