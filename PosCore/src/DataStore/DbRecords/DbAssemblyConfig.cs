/*
 * Builds an assembly configuration record from a raw ASSEMBLY_CONFIG row and attaches the matching
 * CONTENT_DATA row to it. Create first checks that the source object is an ASSEMBLY_CONFIG. It
 * then copies the row's columns and resolves the name through the data store client. Finally it
 * uses the copied ContentDataID to fetch the content row from the same client. ReferencesFile
 * names both raw tables because building one record reads both of them.
 */
using Elmetor.PosCore.DataStore;
using Elmetor.PosCore.DataStore.RawRecords;
using System;

namespace Elmetor.PosCore.DataStore.DbRecords
{
    public class DbAssemblyConfig : DbRecordBase
    {
        [NonSerialized]
        public DbKey.AssemblyConfigID AssemblyConfigID;
        [NonSerialized]
        public DbKey.HierStrucID HierStrucID;
        [NonSerialized]
        public int ObjectNumber;
        [NonSerialized]
        public DbStringEntry Name;
        [NonSerialized]
        public DbKey.ContentDataID ContentDataID;
        [NonSerialized]
        public int ModuleType;
        [NonSerialized]
        public string AssemblyName;
        [NonSerialized]
        public string MinimumCompatibility;
        [NonSerialized]
        public string MaximumCompatibility;
        /// <summary>
        /// Created up front, so ContentData is never null. When no CONTENT_DATA row matches, Create
        /// leaves this empty instance in place and its fields keep their defaults.
        /// </summary>
        [NonSerialized]
        public DbContentData ContentData = new DbContentData();

        /// <summary>
        /// Compares table names without regard to case, so "content_data" also returns true. A null
        /// name matches neither string and returns false.
        /// </summary>
        public static new bool ReferencesFile(string args)
        {
            if (0 == String.Compare(args, "ASSEMBLY_CONFIG", true))
                return (true);
            if (0 == String.Compare(args, "CONTENT_DATA", true))
                return (true);
            return (false);
        }

        public override int GetObjectNumber()
        {
            return (ObjectNumber);
        }

        public override bool SupportsObjectNumber()
        {
            return true;
        }

        public override DbStringEntry GetName()
        {
            return this.Name;
        }

        public override bool SupportsName()
        {
            return true;
        }

        internal static DbAssemblyConfig Create(DataStoreClient ds, long assemblyConfigID, object source)
        {
            DbAssemblyConfig dbType = new DbAssemblyConfig();
            ASSEMBLY_CONFIG raw;
            // A null source also fails this test. Null input therefore ends in the PartNotFound
            // exception below rather than in a cast error.
            if (source is ASSEMBLY_CONFIG)
            {
                raw = (ASSEMBLY_CONFIG)source;
                dbType.AssemblyConfigID = new DbKey.AssemblyConfigID(raw.AssemblyConfigID);
                dbType.HierStrucID = new DbKey.HierStrucID(raw.HierStrucID);
                dbType.ObjectNumber = raw.ObjectNumber;
                // The name is resolved through the client from the raw NameID; no text is copied
                // from the row.
                dbType.Name.Initialize(ds,raw.NameID);
                dbType.ContentDataID = new DbKey.ContentDataID(raw.ContentDataID);
                dbType.ModuleType = raw.ModuleType;
                dbType.AssemblyName = raw.AssemblyName;
                dbType.MinimumCompatibility = raw.MinimumCompatibility;
                dbType.MaximumCompatibility = raw.MaximumCompatibility;
            }
            else
            {
                throw new DataStoreFailedException(DataStoreStatus.PartNotFound, "ASSEMBLY_CONFIG", RawFileType.ASSEMBLY_CONFIG);
            }
            // The lookup key is the ContentDataID copied just above, not the assemblyConfigID
            // argument. This call must therefore stay after the copy; moved earlier, it would
            // search with a default key.
            CONTENT_DATA content = ds.Find_CONTENT_DATA_By_ContentDataID((long)dbType.ContentDataID);
            if (content != null)
            {
                // The content columns are copied one by one into the preallocated ContentData. A
                // column added to CONTENT_DATA is not carried over unless it is listed here too.
                dbType.ContentData.ContentDataID = new DbKey.ContentDataID(content.ContentDataID);
                dbType.ContentData.DataBlob = content.DataBlob;
                dbType.ContentData.Source = content.Source;
                dbType.ContentData.FileNameOrigin = content.FileNameOrigin;
                dbType.ContentData.ContentTypeID = content.ContentTypeID;
                dbType.ContentData.HierStrucID = new DbKey.HierStrucID(content.HierStrucID);
                dbType.ContentData.WriteToDiskFileName = content.WriteToDiskFileName;
                dbType.ContentData.Configuration = content.Configuration;
                dbType.ContentData.Target = content.Target;
                dbType.ContentData.DataText = content.DataText;
                dbType.ContentData.EncConfiguration = content.EncConfiguration;
            }
            return dbType;
        }

    }
}
