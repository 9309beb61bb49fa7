/***********************************************************
 *   DbKdsTheme
 * 
 ***********************************************************/
using wsDataStoreTaskLib;
using Elmetor.PosCore.DataStore;
using Elmetor.PosCore.DataStore.RawRecords;

namespace Elmetor.PosCore.DataStore.DbRecords
{
    /// <summary>
    /// KDS theme copied from one KDS_THEME record: its keys, object number, name, and an RVC group
    /// mask string.
    /// </summary>
    public class DbKdsTheme : DbRecordBase
    {
        public DbKey.KdsThemeID KdsThemeID;
        public DbKey.HierStrucID HierStrucID;
        public int ObjectNumber;
        public DbStringEntry Name;
        /// <summary>
        /// Kept exactly as the raw record holds it; nothing in this class parses or checks the
        /// mask.
        /// </summary>
        public string RvcGroupMask;


        /// <summary>
        /// Case-insensitive match on KDS_THEME only; a null args throws NullReferenceException.
        /// </summary>
        public static bool ReferencesFile(string args)
        {

            if (args.ToUpper() == "KDS_THEME")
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

        override public DbStringEntry GetName()
        {
            return Name;
        }

        override public bool SupportsName()
        {
            return true;
        }

        /// <summary>
        /// The kdsThemeID argument is not read. A source that is not a KDS_THEME throws
        /// DataStoreFailedException with PartNotFound.
        /// </summary>
        internal static DbKdsTheme Create(DataStoreClient ds, long kdsThemeID, object source)
        {
            var newRec = new DbKdsTheme();

            if (source is KDS_THEME)
            {

                var record = (KDS_THEME)source;

                newRec.KdsThemeID = new DbKey.KdsThemeID(record.KdsThemeID);
                newRec.HierStrucID = new DbKey.HierStrucID(record.HierStrucID);
                newRec.ObjectNumber = record.ObjectNumber;
                // Name is filled through the data store client from the record's NameID.
                newRec.Name.Initialize(ds, record.NameID);
                newRec.RvcGroupMask = record.RvcGroupMask;
            }
            else
            {
                throw new DataStoreFailedException(DataStoreStatus.PartNotFound, "KDS_THEME", RawFileType.KDS_THEME);
            }


            return newRec;
        }
    }
}
