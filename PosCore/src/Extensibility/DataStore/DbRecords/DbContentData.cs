/*
 * Holds one content data entry: its payload as bytes or text, descriptive strings, a content type
 * number, and an encrypted configuration with its key id. Read fills every field from a raw
 * CONTENT_DATA row and turns the two raw ids into key objects.
 */
#region

using CommonUtilities;
using Elmetor.PosCore.Extensibility.DataStore.RawRecords;

#endregion

namespace Elmetor.PosCore.Extensibility.DataStore.DbRecords
{
    public class DbContentData : DbRecordBase
    {
        public DbKey.ContentDataID ContentDataID = new DbKey.ContentDataID(); // Link
        public DbKey.HierStrucID HierStrucID = new DbKey.HierStrucID(); // Link

        public byte[] DataBlob;
        public string Source;
        public string FileNameOrigin;
        public int ContentTypeID;
        public string WriteToDiskFileName;
        public string Configuration;
        public string Target;
        public string DataText;
        public byte[] EncConfiguration;
        public int EncryptionKeyID;

        internal void Read(DataStoreClient ds, CONTENT_DATA rawRecord)
        {
            // The id fields get fresh key objects built from the raw ids, replacing the default
            // instances created at construction.
            ContentDataID = new DbKey.ContentDataID(rawRecord.ContentDataID);
            // Byte arrays are assigned by reference, so DataBlob and EncConfiguration share their
            // arrays with the raw record, and a change to one shows in the other.
            DataBlob = rawRecord.DataBlob;
            Source = rawRecord.Source;
            FileNameOrigin = rawRecord.FileNameOrigin;
            ContentTypeID = rawRecord.ContentTypeID;
            HierStrucID = new DbKey.HierStrucID(rawRecord.HierStrucID);
            WriteToDiskFileName = rawRecord.WriteToDiskFileName;
            Configuration = rawRecord.Configuration;
            Target = rawRecord.Target;
            DataText = rawRecord.DataText;
            EncConfiguration = rawRecord.EncConfiguration;
            EncryptionKeyID = rawRecord.EncryptionKeyID;
        }

        // ReSharper disable once RedundantAssignment
        public static bool ReferencesFile(string args)
        {
            // Database files referenced by this record...
            if (args.ToUpper() == "CONTENT_DATA")
            {
                return true;
            }

            return false;
        }
    }
}
