#region

using CommonUtilities;
using Elmetor.PosCore.Extensibility.DataStore.RawRecords;

#endregion

namespace Elmetor.PosCore.Extensibility.DataStore.DbRecords
{
    /// <summary>
    /// Describes a content type. The Ref fields are plain strings that default to null.
    /// </summary>
    public class DbContentType : DbRecordBase
    {
        public DbKey.ContentTypeID ContentTypeID = new DbKey.ContentTypeID(); // Link
        public DbKey.StringNumberID NameID = new DbKey.StringNumberID(); // Link

        public string Description; // Ref
        public string ConfigurationType; // Ref
        public string LoadType; // Ref
        public string Comments; // Ref
        public string Source; // Ref

        // ReSharper disable once RedundantAssignment
        public static bool ReferencesFile(string args)
        {
            // Database files referenced by this record...
            if (args.ToUpper() == "CONTENT_TYPE")
            {
                return true;
            }

            return false;
        }
    }
}
