/*
 * Builds a toolbar style record with its buttons. Create copies the KDS_TOOLBAR_STYLE row: name,
 * background colour, button height and width, and language key. It then asks the data store client
 * for the style's KDS_TOOLBAR_BUTTON rows and turns each one into a DbKdsToolbarButton.
 * ReferencesFile names both tables for that reason.
 */
using Elmetor.PosCore.DataStore;
using Elmetor.PosCore.DataStore.RawRecords;
using System;
using System.Collections.Generic;

namespace Elmetor.PosCore.DataStore.DbRecords
{
    public class DbKdsToolbarStyle : DbRecordBase
    {
        [NonSerialized]
        public DbKey.KdsToolbarStyleID KdsToolbarStyleID;
        [NonSerialized]
        public DbKey.HierStrucID HierStrucID;
        [NonSerialized]
        public int ObjectNumber;
        [NonSerialized]
        public DbStringEntry Name;
        [NonSerialized]
        public int ToolBarBackgroundColor;
        /// <summary>
        /// ButtonHeight and ButtonWidth are stored once on the style rather than per button, and
        /// are copied unchanged.
        /// </summary>
        [NonSerialized]
        public int ButtonHeight;
        [NonSerialized]
        public int ButtonWidth;
        [NonSerialized]
        public DbKey.LangID LangID;
        /// <summary>
        /// Filled by Create in the order the lookup returns rows; SortOrder on each button is not
        /// applied here.
        /// </summary>
        [NonSerialized]
        public List<DbKdsToolbarButton> Buttons = new List<DbKdsToolbarButton>();

        /// <summary>
        /// Case-insensitive. Both the style table and its button table count, because Create reads
        /// both.
        /// </summary>
        public static new bool ReferencesFile(string args)
        {
            if (0 == String.Compare(args, "KDS_TOOLBAR_STYLE", true))
                return (true);
            if (0 == String.Compare(args, "KDS_TOOLBAR_BUTTON", true))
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

        internal static DbKdsToolbarStyle Create(DataStoreClient ds, long kdsToolbarStyleID, object source)
        {
            DbKdsToolbarStyle dbType = new DbKdsToolbarStyle();
            if (source is KDS_TOOLBAR_STYLE)
            {
                KDS_TOOLBAR_STYLE raw = (KDS_TOOLBAR_STYLE)source;
                dbType.KdsToolbarStyleID = new DbKey.KdsToolbarStyleID(raw.KdsToolbarStyleID);
                dbType.HierStrucID = new DbKey.HierStrucID(raw.HierStrucID);
                dbType.ObjectNumber = raw.ObjectNumber;
                dbType.Name.Initialize(ds,raw.NameID);
                dbType.ToolBarBackgroundColor = raw.ToolBarBackgroundColor;
                dbType.ButtonHeight = raw.ButtonHeight;
                dbType.ButtonWidth = raw.ButtonWidth;
                dbType.LangID = new DbKey.LangID(raw.LangID);
            }
            else
            {
                throw new DataStoreFailedException(DataStoreStatus.PartNotFound, "KDS_TOOLBAR_STYLE", RawFileType.KDS_TOOLBAR_STYLE);
            }
            // The lookup uses the kdsToolbarStyleID argument rather than raw.KdsToolbarStyleID.
            // The caller has to pass the key that matches source.
            List<KDS_TOOLBAR_BUTTON> list1 = ds.Find_KDS_TOOLBAR_BUTTON_List_By_KdsToolbarStyleID(kdsToolbarStyleID);
            // Starts a fresh list, discarding the initializer's. If the lookup yields no rows, the
            // style has no buttons.
            dbType.Buttons = new List<DbKdsToolbarButton>();
            foreach (KDS_TOOLBAR_BUTTON row in list1)
            {
                // Built inline, not through DbKdsToolbarButton.Create. A field added to the button
                // record must be copied in both places.
                DbKdsToolbarButton tmp = new DbKdsToolbarButton();
                dbType.Buttons.Add(tmp);
                tmp.KdsToolbarButtonID = new DbKey.KdsToolbarButtonID(row.KdsToolbarButtonID);
                tmp.HierStrucID = new DbKey.HierStrucID(row.HierStrucID);
                tmp.KdsToolbarStyleID = new DbKey.KdsToolbarStyleID(row.KdsToolbarStyleID);
                tmp.ObjectNumber = row.ObjectNumber;
                tmp.ButtonBackgroundColor = row.ButtonBackgroundColor;
                tmp.ButtonForegroundColor = row.ButtonForegroundColor;
                tmp.ButtonFunction = row.ButtonFunction;
                // Each button's legend is resolved through the same client as the style's name.
                tmp.Legend.Initialize(ds, row.LegendID);
                tmp.Parameters = row.Parameters;
                tmp.SortOrder = row.SortOrder;
            }
            return dbType;
        }

    }
}
