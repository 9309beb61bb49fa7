/*
 * Wraps one raw string table row: an ID, a string number entry, a language, a hierarchy key, a
 * PosRef value and the text. Create accepts only a raw STRING_TABLE record and throws PartNotFound
 * for anything else. ReferencesFile and ReloadFile both deal only with the string table file.
 */
using System;
using EMC.Data.Constants;
using Elmetor.PosCore;
using Elmetor.PosCore.Common;

namespace Elmetor.PosCore.DataStore.DbRecords
{
    public class DbStringTable : DbRecordBase
    {
        public DbKey.StringID StringID;
        public DbStringEntry StringNumber;
        public DbKey.LangID LangID;
        public DbKey.HierStrucID HierStrucID;
        public long PosRef;
        public string StringText;

        public static void ReloadFile(DataStoreClient ds)
        {
            ds.ReloadFile(RawFile.STRING_TABLE);
        }

        public static bool ReferencesFile(string args)
        {
            if (args.ToUpper() == RawFile.STRING_TABLE)
            {
                return true;
            }

            return false;
        }

        internal static DbStringTable Create(DataStoreClient ds, long stringID, object source)
        {
            DbStringTable dbStringTable = new DbStringTable();
            if (source is RawRecords.STRING_TABLE)
            {
                RawRecords.STRING_TABLE stringTable = (RawRecords.STRING_TABLE)source;
                dbStringTable.StringID = new DbKey.StringID(stringTable.StringID);
                // StringNumber is initialized in place through the client from the raw
                // StringNumberID rather than stored as a bare key.
                dbStringTable.StringNumber.Initialize(ds, stringTable.StringNumberID);
                dbStringTable.LangID = new DbKey.LangID(stringTable.LangID);
                dbStringTable.HierStrucID = new DbKey.HierStrucID(stringTable.HierStrucID);
                dbStringTable.PosRef = stringTable.PosRef;
                dbStringTable.StringText = stringTable.StringText;
            }
            else
            {
                throw new DataStoreFailedException(DataStoreStatus.PartNotFound, RawFile.STRING_TABLE, RawFileType.STRING_TABLE);
            }

            return dbStringTable;
        }
    }
}
