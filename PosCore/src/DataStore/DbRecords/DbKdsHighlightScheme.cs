/*
 * Turns a raw KDS_HIGHLIGHT_SCHEME row into a highlight scheme record. The record holds a resolved
 * name and a background and foreground colour.
 */
using Elmetor.PosCore.DataStore;
using Elmetor.PosCore.DataStore.RawRecords;
using System;

namespace Elmetor.PosCore.DataStore.DbRecords
{
    public class DbKdsHighlightScheme : DbRecordBase
    {
        [NonSerialized]
        public DbKey.KdsHighlightSchemeID KdsHighlightSchemeID;
        [NonSerialized]
        public DbKey.HierStrucID HierStrucID;
        [NonSerialized]
        public int ObjectNumber;
        [NonSerialized]
        public DbStringEntry Name;
        /// <summary>
        /// Both colours stay as the stored int values. No conversion to a colour type happens here.
        /// </summary>
        [NonSerialized]
        public int BackgroundColor;
        [NonSerialized]
        public int ForegroundColor;

        /// <summary>
        /// Case-insensitive match on the single table this record is built from. A null argument
        /// returns false.
        /// </summary>
        public static new bool ReferencesFile(string args)
        {
            if (0 == String.Compare(args, "KDS_HIGHLIGHT_SCHEME", true))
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
        /// Returns the entry set up in Create. Until Create runs, Name holds only its default
        /// value.
        /// </summary>
        public override DbStringEntry GetName()
        {
            return this.Name;
        }

        public override bool SupportsName()
        {
            return true;
        }

        /// <summary>
        /// Throws DataStoreFailedException with PartNotFound when source is not a
        /// KDS_HIGHLIGHT_SCHEME. Otherwise it copies the key, hierarchy key, object number and
        /// colours, and resolves the name through ds.
        /// </summary>
        internal static DbKdsHighlightScheme Create(DataStoreClient ds, long kdsHighlightSchemeID, object source)
        {
            DbKdsHighlightScheme dbType = new DbKdsHighlightScheme();
            if (source is KDS_HIGHLIGHT_SCHEME)
            {
                KDS_HIGHLIGHT_SCHEME raw = (KDS_HIGHLIGHT_SCHEME)source;
                dbType.KdsHighlightSchemeID = new DbKey.KdsHighlightSchemeID(raw.KdsHighlightSchemeID);
                dbType.HierStrucID = new DbKey.HierStrucID(raw.HierStrucID);
                dbType.ObjectNumber = raw.ObjectNumber;
                dbType.Name.Initialize(ds,raw.NameID);
                dbType.BackgroundColor = raw.BackgroundColor;
                dbType.ForegroundColor = raw.ForegroundColor;
            }
            else
            {
                throw new DataStoreFailedException(DataStoreStatus.PartNotFound, "KDS_HIGHLIGHT_SCHEME", RawFileType.KDS_HIGHLIGHT_SCHEME);
            }
            return dbType;
        }

    }
}
