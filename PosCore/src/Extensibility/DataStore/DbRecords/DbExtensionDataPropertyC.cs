/*
 * Defines an extension data property and the values stored for it. A property is a named, typed
 * field tied to a table through DbTableID. DbExtensionDataValue refers to its property through
 * ExtensionDataPropertyID and to the data element it belongs to through DataElementID, and it
 * holds its content as an XML string. Only the property exposes ObjectNumber through the base
 * overrides, and each ReferencesFile matches a single file name in any letter case.
 */
using System;
using Elmetor.PosCore.Extensibility.DataStore.DbRecords;

namespace Elmetor.PosCore.Extensibility.DataStore.DbRecords
{
    public class DbExtensionDataProperty : DbRecordBase
    {
        public static bool ReferencesFile(string args)
        {
            if (args.ToUpper() == "EXTENSION_DATA_PROPERTY")
            {
                return true;
            }
            return false;
        }

        public DbKey.ExtensionDataPropertyID ExtensionDataPropertyID = new DbKey.ExtensionDataPropertyID(); //formerly xdtpty_id
        public DbKey.DbTableID DbTableID = new DbKey.DbTableID();
        public DbStringEntry DisplayName = new DbStringEntry();//formerly display_name
        public DbStringEntry Comment = new DbStringEntry(); //formerly cmmnt
        public string Name;

        /// <summary>
        /// ValueType and ValueLimits are stored raw. Nothing in this class checks a value against
        /// them.
        /// </summary>
        public int ValueType;
        public string ValueLimits;
        public int SortPriority;
        public int DisplayWidth;
        public bool IsEditable;
        public bool IsViewable;
        public bool IsDownloadable;
        public int ObjectNumber;
        public DbKey.HierStrucID HierStrucID = new DbKey.HierStrucID();

        public override int GetObjectNumber() { return ObjectNumber; }
        public override bool SupportsObjectNumber() { return true; }

       

    }

    public class DbExtensionDataValue : DbRecordBase
    {
        public static bool ReferencesFile(string args)
        {
            if (args.ToUpper() == "EXTENSION_DATA_VALUE")
            {
                return true;
            }
            return false;
        }

        public DbKey.ExtensionDataValueID ExtensionDataValueID = new DbKey.ExtensionDataValueID();
        public DbKey.ExtensionDataPropertyID ExtensionDataPropertyID = new DbKey.ExtensionDataPropertyID(); //formerly xdtpty_id
        /// <summary>
        /// A plain long, not a DbKey type, unlike the two ID fields above.
        /// </summary>
        public long DataElementID;
        public string XMLProperties;
        public DbKey.HierStrucID HierStrucID = new DbKey.HierStrucID();
    }
}
