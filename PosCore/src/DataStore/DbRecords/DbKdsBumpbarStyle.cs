/*
 * Builds a bump bar style record together with all of its buttons. Create copies the
 * KDS_BUMPBAR_STYLE row and resolves its name. It then queries the data store client for the
 * KDS_BUMPBAR_BUTTON rows that belong to the style and turns each one into a DbKdsBumpbarButton.
 * ReferencesFile reports both tables because a change to either one affects the built record.
 */
using Elmetor.PosCore.DataStore;
using Elmetor.PosCore.DataStore.RawRecords;
using System;
using System.Collections.Generic;

namespace Elmetor.PosCore.DataStore.DbRecords
{
    public class DbKdsBumpbarStyle : DbRecordBase
    {
        [NonSerialized]
        public DbKey.KdsBumpbarStyleID KdsBumpbarStyleID;
        [NonSerialized]
        public DbKey.HierStrucID HierStrucID;
        [NonSerialized]
        public int ObjectNumber;
        [NonSerialized]
        public DbStringEntry Name;
        [NonSerialized]
        public DbKey.LangID LangID;
        [NonSerialized]
        public long AutoBumpTime;
        [NonSerialized]
        public long AutoBumpCheckCount;
        /// <summary>
        /// Filled by Create in the order the client returns the button rows. No sorting happens
        /// here.
        /// </summary>
        [NonSerialized]
        public List<DbKdsBumpbarButton> Buttons = new List<DbKdsBumpbarButton>();

        /// <summary>
        /// Both names must be listed: the style record also contains its buttons, so button rows
        /// count as a file it depends on.
        /// </summary>
        public static new bool ReferencesFile(string args)
        {
            if (0 == String.Compare(args, "KDS_BUMPBAR_STYLE", true))
                return (true);
            if (0 == String.Compare(args, "KDS_BUMPBAR_BUTTON", true))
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

        internal static DbKdsBumpbarStyle Create(DataStoreClient ds, long kdsBumpbarStyleID, object source)
        {
            DbKdsBumpbarStyle dbType = new DbKdsBumpbarStyle();
            if (source is KDS_BUMPBAR_STYLE)
            {
                KDS_BUMPBAR_STYLE raw = (KDS_BUMPBAR_STYLE)source;
                dbType.KdsBumpbarStyleID = new DbKey.KdsBumpbarStyleID(raw.KdsBumpbarStyleID);
                dbType.HierStrucID = new DbKey.HierStrucID(raw.HierStrucID);
                dbType.ObjectNumber = raw.ObjectNumber;
                dbType.Name.Initialize(ds,raw.NameID);
                dbType.LangID = new DbKey.LangID(raw.LangID);
                dbType.AutoBumpTime = raw.AutoBumpTime;
                dbType.AutoBumpCheckCount = raw.AutoBumpCheckCount;
            }
            else
            {
                throw new DataStoreFailedException(DataStoreStatus.PartNotFound, "KDS_BUMPBAR_STYLE", RawFileType.KDS_BUMPBAR_STYLE);
            }
            // Buttons are fetched by the kdsBumpbarStyleID argument, not by raw.KdsBumpbarStyleID.
            // The caller must pass the same key the source row carries, or the style is paired
            // with another style's buttons.
            List<KDS_BUMPBAR_BUTTON> list1 = ds.Find_KDS_BUMPBAR_BUTTON_List_By_KdsBumpbarStyleID(kdsBumpbarStyleID);
            // Replaces the list created by the field initializer, so the result holds only the
            // rows found now. If the lookup yields no rows, the style keeps an empty list.
            dbType.Buttons = new List<DbKdsBumpbarButton>();
            foreach (KDS_BUMPBAR_BUTTON row in list1)
            {
                // Buttons are built inline rather than through DbKdsBumpbarButton.Create, so the
                // two copies must stay in step. Adding tmp before its fields are set is harmless
                // because the list holds a reference to the same object.
                DbKdsBumpbarButton tmp = new DbKdsBumpbarButton();
                dbType.Buttons.Add(tmp);
                tmp.KdsBumpbarButtonID = new DbKey.KdsBumpbarButtonID(row.KdsBumpbarButtonID);
                tmp.HierStrucID = new DbKey.HierStrucID(row.HierStrucID);
                tmp.KdsBumpbarStyleID = new DbKey.KdsBumpbarStyleID(row.KdsBumpbarStyleID);
                tmp.ObjectNumber = row.ObjectNumber;
                tmp.ScancodeValue = row.ScancodeValue;
                tmp.KdsFunction = row.KdsFunction;
                tmp.Parameters = row.Parameters;
            }
            return dbType;
        }

    }
}
