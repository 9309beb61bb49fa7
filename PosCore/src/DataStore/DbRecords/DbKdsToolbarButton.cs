/*
 * Turns a raw KDS_TOOLBAR_BUTTON row into a toolbar button record. The record holds its owning
 * style, colours, function number, a legend resolved through the data store client, a parameter
 * string and a sort order.
 */
using Elmetor.PosCore.DataStore;
using Elmetor.PosCore.DataStore.RawRecords;
using System;

namespace Elmetor.PosCore.DataStore.DbRecords
{
    public class DbKdsToolbarButton : DbRecordBase
    {
        [NonSerialized]
        public DbKey.KdsToolbarButtonID KdsToolbarButtonID;
        [NonSerialized]
        public DbKey.HierStrucID HierStrucID;
        /// <summary>
        /// Key of the owning toolbar style. DbKdsToolbarStyle.Create gathers buttons by this value.
        /// </summary>
        [NonSerialized]
        public DbKey.KdsToolbarStyleID KdsToolbarStyleID;
        [NonSerialized]
        public int ObjectNumber;
        [NonSerialized]
        public int ButtonBackgroundColor;
        [NonSerialized]
        public int ButtonForegroundColor;
        [NonSerialized]
        public int ButtonFunction;
        /// <summary>
        /// The legend is a resolved string entry, set from LegendID in Create. It is not exposed
        /// through GetName, which this class does not override.
        /// </summary>
        [NonSerialized]
        public DbStringEntry Legend;
        [NonSerialized]
        public string Parameters;
        /// <summary>
        /// Copied as stored. DbKdsToolbarStyle keeps buttons in the lookup's order rather than
        /// sorting by this value.
        /// </summary>
        [NonSerialized]
        public int SortOrder;

        public static new bool ReferencesFile(string args)
        {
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

        /// <summary>
        /// Throws DataStoreFailedException with PartNotFound when source is not a
        /// KDS_TOOLBAR_BUTTON. DbKdsToolbarStyle.Create repeats this copy inline, so the two must
        /// stay in step.
        /// </summary>
        internal static DbKdsToolbarButton Create(DataStoreClient ds, long kdsToolbarButtonID, object source)
        {
            DbKdsToolbarButton dbType = new DbKdsToolbarButton();
            if (source is KDS_TOOLBAR_BUTTON)
            {
                KDS_TOOLBAR_BUTTON raw = (KDS_TOOLBAR_BUTTON)source;
                dbType.KdsToolbarButtonID = new DbKey.KdsToolbarButtonID(raw.KdsToolbarButtonID);
                dbType.HierStrucID = new DbKey.HierStrucID(raw.HierStrucID);
                dbType.KdsToolbarStyleID = new DbKey.KdsToolbarStyleID(raw.KdsToolbarStyleID);
                dbType.ObjectNumber = raw.ObjectNumber;
                dbType.ButtonBackgroundColor = raw.ButtonBackgroundColor;
                dbType.ButtonForegroundColor = raw.ButtonForegroundColor;
                dbType.ButtonFunction = raw.ButtonFunction;
                // Needs ds to resolve the legend text from LegendID, the same way the style
                // records resolve their names.
                dbType.Legend.Initialize(ds,raw.LegendID);
                dbType.Parameters = raw.Parameters;
                dbType.SortOrder = raw.SortOrder;
            }
            else
            {
                throw new DataStoreFailedException(DataStoreStatus.PartNotFound, "KDS_TOOLBAR_BUTTON", RawFileType.KDS_TOOLBAR_BUTTON);
            }
            return dbType;
        }

    }
}
