/*
 * Describes an extension application and the content pieces it carries. DbExtensionApplication
 * holds the application's settings, five option flags and a ContentList of
 * DbExtensionApplicationContent rows. Each content row points back to its application through
 * ExtensionApplicationID and embeds its own ContentData. Both types report a string key to the
 * base class: the application reports Name and the content row reports ZoneableKey. Each
 * ReferencesFile pairs the record's own file name with the file name of what it contains.
 */
using System;
using System.Collections.Generic;
using Elmetor.PosCore.Extensibility.DataStore.DbRecords;

namespace Elmetor.PosCore.Extensibility.DataStore.DbRecords
{
    public class DbExtensionApplicationContent : DbRecordBase
    {
        /// <summary>
        /// The argument is upper-cased first, so EXTENSION_APPLICATION_CONTENT and CONTENT_DATA
        /// both return true in any letter case. A null argument throws.
        /// </summary>
        public static bool ReferencesFile(string args)
        {
            if (args.ToUpper() == "EXTENSION_APPLICATION_CONTENT")
            {
                return true;
            }
            if (args.ToUpper() == "CONTENT_DATA")
            {
                return true;
            }
            return false;
        }

        public DbKey.ExtensionApplicationContentID ExtensionApplicationContentID = new DbKey.ExtensionApplicationContentID(); //formerly xappct_id
        public long HierStrucID;
        public DbKey.ContentDataID ContentDataID = new DbKey.ContentDataID();
        public DbKey.ExtensionApplicationID ExtensionApplicationID = new DbKey.ExtensionApplicationID();

        public DbStringEntry Description = new DbStringEntry();

        public string ZoneableKey; //Assembly[.Class[.Method[.Parameters]]]

        public string MinimumCompatibility;
        public string MaximumCompatibility;
        /// <summary>
        /// Built with an argument of 3, matching the three flags read below at bits 1 to 3.
        /// </summary>
        public Bits OptionBits = new Bits(3);

        public bool DoNotLoadDLL { get { return OptionBits.CheckBit(1); } }
        public bool MainSIMContent { get { return OptionBits.CheckBit(2); } }
        public bool WriteDLLIntoHandlersDirectory { get { return OptionBits.CheckBit(3); } }

        public DbContentData ContentData = new DbContentData();

        /// <summary>
        /// ZoneableKey is returned as it is, so a null key stays null.
        /// </summary>
        public override string GetKey() { return ZoneableKey; }
        public override bool SupportsKey() { return true; }
    }

    public class DbExtensionApplication : DbRecordBase
    {

        /// <summary>
        /// Also matches EXTENSION_APPLICATION_CONTENT, which fits the content rows held in
        /// ContentList.
        /// </summary>
        public static bool ReferencesFile(string args)
        {
            if (args.ToUpper() == "EXTENSION_APPLICATION")
            {
                return true;
            }
            if (args.ToUpper() == "EXTENSION_APPLICATION_CONTENT")
            {
                return true;
            }
            return false;
        }

        public DbKey.ExtensionApplicationID ExtensionApplicationID = new DbKey.ExtensionApplicationID(); //formerly xapp_id
        public long HierStrucID;
        public string Name;
        public DbStringEntry Description = new DbStringEntry();

        public int ExtensionApplicationType; //formerly xapp_typ_flgs
        public int DataLevel;
        public DbKey.InterfaceID InterfaceID = new DbKey.InterfaceID(); //formerly int_fact_id
        public int MaxChars;
        public int MaxItems;
        /// <summary>
        /// Built with an argument of 5, matching the five flags read below at bits 1 to 5.
        /// </summary>
        public Bits OptionBits = new Bits(5);

        public bool DisableApplication { get { return OptionBits.CheckBit(1); } }
        public bool AllowServiceOnApplicationServer { get { return OptionBits.CheckBit(2); } }
        public bool AllowReloadOfScriptsWithDlls { get { return OptionBits.CheckBit(3); } }
        public bool AllowRemoteDebuggingOutput { get { return OptionBits.CheckBit(4); } }
        public bool PostToRnA { get { return OptionBits.CheckBit(5); } }

        /// <summary>
        /// Starts as an empty list rather than null.
        /// </summary>
        public List<DbExtensionApplicationContent> ContentList = new List<DbExtensionApplicationContent>();

        public override string GetKey() { return Name; }
        public override bool SupportsKey() { return true; }
    }
}
