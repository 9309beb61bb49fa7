/*
 * Turns a raw APPLICATION_TEXT row into a DbApplicationText. TextID is resolved into a
 * DbStringEntry through the data store, while the byte ApplicationKey and the string TextKey are
 * copied as they are. ReferencesFile reports only APPLICATION_TEXT, because Create reads no other
 * table.
 */
using System;

using Elmetor.PosCore.DataStore.RawRecords;

namespace Elmetor.PosCore.DataStore.DbRecords
{
    public class DbApplicationText : DbRecordBase
    {
        public DbKey.ApplicationTextID ApplicationTextID;
        public DbKey.HierStrucID HierStrucID;
        public DbStringEntry Text = new DbStringEntry();
        public byte ApplicationKey;
        public string TextKey;

        /// <summary>
        /// The argument is upper-cased before comparing, so case is ignored; a null argument
        /// throws.
        /// </summary>
        public static bool ReferencesFile(string args)
        {
            if (args.ToUpper() == "APPLICATION_TEXT")
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// A source of any other type, or null, raises DataStoreFailedException with PartNotFound,
        /// and there is no fallback lookup.
        /// </summary>
        internal static DbApplicationText Create(DataStoreClient ds, int applicationTextID, object source)
        {
            DbApplicationText retVal = new DbApplicationText();

            if (source is APPLICATION_TEXT)
            {
                APPLICATION_TEXT Raw_ApplicationText = (APPLICATION_TEXT)source;

                retVal.ApplicationTextID = new DbKey.ApplicationTextID(Raw_ApplicationText.ApplicationTextID);
                retVal.HierStrucID = new DbKey.HierStrucID(Raw_ApplicationText.HierStrucID);
                retVal.Text.Initialize(ds, Raw_ApplicationText.TextID);
                retVal.ApplicationKey = Raw_ApplicationText.ApplicationKey;
                retVal.TextKey = Raw_ApplicationText.TextKey;
            }
            else
            {
                throw new DataStoreFailedException(DataStoreStatus.PartNotFound, "APPLICATION_TEXT", RawFileType.APPLICATION_TEXT);
            }

            return retVal;
        }
    }
}
