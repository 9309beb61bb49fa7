/*
 * Turns a raw KDS_LAYOUT_ELEMENT row into a layout element record. The record describes one cell
 * of a layout: its owning style, element types, row and column, justification, width, title, font
 * and foreground colour.
 */
using Elmetor.PosCore.DataStore;
using Elmetor.PosCore.DataStore.RawRecords;
using System;

namespace Elmetor.PosCore.DataStore.DbRecords
{
    public class DbKdsLayoutElement : DbRecordBase
    {
        [NonSerialized]
        public DbKey.KdsLayoutElementID KdsLayoutElementID;
        [NonSerialized]
        public DbKey.HierStrucID HierStrucID;
        /// <summary>
        /// Key of the owning layout style. DbKdsLayoutStyle.Create gathers elements by this value
        /// into its Elements list.
        /// </summary>
        [NonSerialized]
        public DbKey.KdsLayoutStyleID KdsLayoutStyleID;
        [NonSerialized]
        public int ObjectNumber;
        [NonSerialized]
        public int LayoutElementType;
        [NonSerialized]
        public int AlternateLayoutElementType;
        /// <summary>
        /// RowNumber and ColumnNumber are copied as stored. Nothing here checks them against other
        /// elements for overlap or range.
        /// </summary>
        [NonSerialized]
        public int RowNumber;
        [NonSerialized]
        public int ColumnNumber;
        [NonSerialized]
        public int Justification;
        [NonSerialized]
        public int Width;
        [NonSerialized]
        public string ColumnTitle;
        /// <summary>
        /// FontName holds an int, not text; it is copied unchanged from the raw row.
        /// </summary>
        [NonSerialized]
        public int FontName;
        [NonSerialized]
        public int FontSize;
        [NonSerialized]
        public bool FontBold;
        [NonSerialized]
        public int ForeGroundColor;

        public static new bool ReferencesFile(string args)
        {
            if (0 == String.Compare(args, "KDS_LAYOUT_ELEMENT", true))
                return (true);
            return (false);
        }

        public override int GetObjectNumber()
        {
            return (ObjectNumber);
        }

        /// <summary>
        /// No GetName or SupportsName override exists here, since the element has no name field, so
        /// name requests fall to DbRecordBase.
        /// </summary>
        public override bool SupportsObjectNumber()
        {
            return true;
        }

        /// <summary>
        /// Throws PartNotFound when source is null or another raw type. DbKdsLayoutStyle.Create
        /// copies these same fields inline, so a column added here must also be copied there.
        /// </summary>
        internal static DbKdsLayoutElement Create(DataStoreClient ds, long kdsLayoutElementID, object source)
        {
            DbKdsLayoutElement dbType = new DbKdsLayoutElement();
            if (source is KDS_LAYOUT_ELEMENT)
            {
                KDS_LAYOUT_ELEMENT raw = (KDS_LAYOUT_ELEMENT)source;
                dbType.KdsLayoutElementID = new DbKey.KdsLayoutElementID(raw.KdsLayoutElementID);
                dbType.HierStrucID = new DbKey.HierStrucID(raw.HierStrucID);
                dbType.KdsLayoutStyleID = new DbKey.KdsLayoutStyleID(raw.KdsLayoutStyleID);
                dbType.ObjectNumber = raw.ObjectNumber;
                dbType.LayoutElementType = raw.LayoutElementType;
                dbType.AlternateLayoutElementType = raw.AlternateLayoutElementType;
                dbType.RowNumber = raw.RowNumber;
                dbType.ColumnNumber = raw.ColumnNumber;
                dbType.Justification = raw.Justification;
                dbType.Width = raw.Width;
                dbType.ColumnTitle = raw.ColumnTitle;
                dbType.FontName = raw.FontName;
                dbType.FontSize = raw.FontSize;
                dbType.FontBold = raw.FontBold;
                dbType.ForeGroundColor = raw.ForeGroundColor;
            }
            else
            {
                throw new DataStoreFailedException(DataStoreStatus.PartNotFound, "KDS_LAYOUT_ELEMENT", RawFileType.KDS_LAYOUT_ELEMENT);
            }
            return dbType;
        }

    }
}
