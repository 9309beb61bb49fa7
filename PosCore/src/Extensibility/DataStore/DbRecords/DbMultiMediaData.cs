/*
 * Holds one MULTIMEDIA_DATA row: the raw media bytes plus the data, media, hierarchy and language
 * keys. ReferencesFile matches the table name regardless of case.
 */
using System;
using Elmetor.PosCore.Extensibility.DataStore.DbRecords;
using Elmetor.PosCore.Extensibility.DataStore.RawRecords;

namespace Elmetor.PosCore.Extensibility.DataStore.DbRecords
{
    public class DbMultiMediaData : DbRecordBase
    {
        /// <summary>
        /// Null until assigned, since no array is created with the record, unlike the key fields.
        /// </summary>
        public byte[] MediaData;

        /// <summary>
        /// Upper-cases args first; null args throws NullReferenceException.
        /// </summary>
        public static bool ReferencesFile(string args)
        {
            if (args.ToUpper() == "MULTIMEDIA_DATA")
            {
                return true;
            }

               return false;
        }

        public DbKey.MediaDataID MediaDataID = new DbKey.MediaDataID();
        public DbKey.MediaID MediaID = new DbKey.MediaID();
        public DbKey.HierStrucID HierStrucID = new DbKey.HierStrucID();
        public DbKey.LangID LangID = new DbKey.LangID();
    }
}
