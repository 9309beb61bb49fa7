/*
 * Copies one TEXT_DETAIL raw row into a typed record that holds a piece of text on a check detail
 * together with its language ID. ReferencesFile matches the table name in any case. Create copies
 * the row or throws PartNotFound for any other source.
 */
using System;
using Elmetor.PosCore.DataStore.RawRecords;
using Elmetor.PosCore.DataStore;
using static Elmetor.PosCore.DataStore.DbRecords.DbKey;

namespace Elmetor.PosCore.DataStore.DbRecords
{
    public class DbTextDetail
    {
        public TextDtlID TextDtlID;
        public CheckDetailID CheckDetailID;
        public string Text;
        public int LangID;

        public static bool ReferencesFile(string args)
        {
            if (args.ToUpper() == "TEXT_DETAIL") return true;
            return false;
        }

        internal static DbTextDetail Create(DataStoreClient ds, long textDtlID, object source)
        {
            DbTextDetail result = new DbTextDetail();
            if (source is TEXT_DETAIL)
            {
                TEXT_DETAIL row = (TEXT_DETAIL)source;
                result.TextDtlID = new TextDtlID(row.TextDtlID);
                result.CheckDetailID = new CheckDetailID(row.CheckDetailID);
                // Text is taken exactly as read, whether null or empty. LangID is copied without
                // validation.
                result.Text = row.Text;
                result.LangID = row.LangID;
            }
            else
            {
                throw new DataStoreFailedException(DataStoreStatus.PartNotFound, "TEXT_DETAIL", RawFileType.TEXT_DETAIL);
            }

            return result;
        }
    }
}
