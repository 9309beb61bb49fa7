/*
 * Describes a custom report record that links to a name string and to the content data holding the
 * report, with its definition and style text. Generic code can read its object number and name
 * through the base-class overrides.
 */
#region

using CommonUtilities;
using Elmetor.PosCore.Extensibility.DataStore.RawRecords;

#endregion

namespace Elmetor.PosCore.Extensibility.DataStore.DbRecords
{
    public class DbCustomReport : DbRecordBase
    {
        public DbKey.CustomReportID CustomReportID = new DbKey.CustomReportID(); // Link
        public DbKey.HierStrucID HierStrucID = new DbKey.HierStrucID(); // Link

        public DbStringEntry Name = new DbStringEntry(); // Link

        public DbKey.ContentDataID ContentDataID = new DbKey.ContentDataID(); // Link

        public DbContentData ContentData = new DbContentData(); // Link

        public int ObjectNumber = 0; // Key

        public string Definition;
        public string Style;

        // ReSharper disable once RedundantAssignment
        public static bool ReferencesFile(string args)
        {
            // Database files referenced by this record...
            if (args.ToUpper() == "CUSTOM_REPORT")
            {
                return true;
            }

            // CONTENT_DATA matches as well, because ContentData is embedded in this record.
            if (args.ToUpper() == "CONTENT_DATA")
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Returns the ObjectNumber field, which stays 0 until it is assigned.
        /// </summary>
        public override int GetObjectNumber()
        {
            return ObjectNumber;
        }

        public override bool SupportsObjectNumber()
        {
            return true;
        }

        /// <summary>
        /// Returns the same DbStringEntry instance held in Name, not a copy, so changes made
        /// through the result show in this record.
        /// </summary>
        public override DbStringEntry GetName()
        {
            return Name;
        }

        public override bool SupportsName()
        {
            return true;
        }
    }
}
