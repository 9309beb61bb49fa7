/*
 * Builds a layout style record and the layout elements that belong to it. Create copies the
 * KDS_LAYOUT_STYLE row, resolves the name and wraps the stored option value in a Bits object. It
 * then asks the data store client for the KDS_LAYOUT_ELEMENT rows of that style and turns each one
 * into a DbKdsLayoutElement. ReferencesFile names both tables because the built record depends on
 * both.
 */
using Elmetor.PosCore.DataStore;
using Elmetor.PosCore.DataStore.RawRecords;
using System;
using System.Collections.Generic;

namespace Elmetor.PosCore.DataStore.DbRecords
{
    public class DbKdsLayoutStyle : DbRecordBase
    {
        [NonSerialized]
        public DbKey.KdsLayoutStyleID KdsLayoutStyleID;
        [NonSerialized]
        public DbKey.HierStrucID HierStrucID;
        [NonSerialized]
        public int ObjectNumber;
        [NonSerialized]
        public DbStringEntry Name;
        [NonSerialized]
        public int StyleType;
        [NonSerialized]
        public int PanelColor;
        [NonSerialized]
        public int SelectedColor;
        [NonSerialized]
        public int ActiveColor;
        [NonSerialized]
        public int Alert1Color;
        [NonSerialized]
        public int Alert2Color;
        /// <summary>
        /// The title and element font names are ints, like FontName in DbKdsLayoutElement, and are
        /// copied without conversion.
        /// </summary>
        [NonSerialized]
        public int TitleFontName;
        [NonSerialized]
        public int TitleFontSize;
        [NonSerialized]
        public bool TitleFontBold;
        [NonSerialized]
        public int ElementFontName;
        [NonSerialized]
        public int ElementFontSize;
        [NonSerialized]
        public bool ElementFontBold;
        [NonSerialized]
        public int GridColor;
        [NonSerialized]
        public int VoidColor;
        [NonSerialized]
        public int AppItemColor;
        /// <summary>
        /// The only field here without NonSerialized. It holds a default Bits instance until Create
        /// replaces it with one built from raw.OptionBits.
        /// </summary>
        public Bits OptionBits = new Bits(1);
        /// <summary>
        /// Read-only flag that asks OptionBits for bit 1 through CheckBit. It reflects whatever
        /// Bits object Create last assigned.
        /// </summary>
        public bool TBD
        {
            get { return OptionBits.CheckBit(1); }
        }
        [NonSerialized]
        public DbKey.LangID LangID;
        /// <summary>
        /// Filled by Create in the order the client returns element rows; this code does no sorting
        /// by row or column.
        /// </summary>
        [NonSerialized]
        public List<DbKdsLayoutElement> Elements = new List<DbKdsLayoutElement>();

        /// <summary>
        /// Case-insensitive. KDS_LAYOUT_ELEMENT is included because Create reads element rows into
        /// Elements.
        /// </summary>
        public static new bool ReferencesFile(string args)
        {
            if (0 == String.Compare(args, "KDS_LAYOUT_STYLE", true))
                return (true);
            if (0 == String.Compare(args, "KDS_LAYOUT_ELEMENT", true))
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

        internal static DbKdsLayoutStyle Create(DataStoreClient ds, long kdsLayoutStyleID, object source)
        {
            DbKdsLayoutStyle dbType = new DbKdsLayoutStyle();
            if (source is KDS_LAYOUT_STYLE)
            {
                KDS_LAYOUT_STYLE raw = (KDS_LAYOUT_STYLE)source;
                dbType.KdsLayoutStyleID = new DbKey.KdsLayoutStyleID(raw.KdsLayoutStyleID);
                dbType.HierStrucID = new DbKey.HierStrucID(raw.HierStrucID);
                dbType.ObjectNumber = raw.ObjectNumber;
                dbType.Name.Initialize(ds,raw.NameID);
                dbType.StyleType = raw.StyleType;
                dbType.PanelColor = raw.PanelColor;
                dbType.SelectedColor = raw.SelectedColor;
                dbType.ActiveColor = raw.ActiveColor;
                dbType.Alert1Color = raw.Alert1Color;
                dbType.Alert2Color = raw.Alert2Color;
                dbType.TitleFontName = raw.TitleFontName;
                dbType.TitleFontSize = raw.TitleFontSize;
                dbType.TitleFontBold = raw.TitleFontBold;
                dbType.ElementFontName = raw.ElementFontName;
                dbType.ElementFontSize = raw.ElementFontSize;
                dbType.ElementFontBold = raw.ElementFontBold;
                dbType.GridColor = raw.GridColor;
                dbType.VoidColor = raw.VoidColor;
                dbType.AppItemColor = raw.AppItemColor;
                // A new Bits is built from the stored value instead of setting bits on the default
                // object, so the default has no effect on a loaded style.
                dbType.OptionBits = new Bits(raw.OptionBits);
                dbType.LangID = new DbKey.LangID(raw.LangID);
            }
            else
            {
                throw new DataStoreFailedException(DataStoreStatus.PartNotFound, "KDS_LAYOUT_STYLE", RawFileType.KDS_LAYOUT_STYLE);
            }
            // Elements are looked up by the kdsLayoutStyleID argument, not by
            // raw.KdsLayoutStyleID. The caller must pass the key of the source row, or the style
            // gets another style's elements.
            List<KDS_LAYOUT_ELEMENT> list1 = ds.Find_KDS_LAYOUT_ELEMENT_List_By_KdsLayoutStyleID(kdsLayoutStyleID);
            // Replaces the initializer's list, so only the rows found now are kept. If the lookup
            // yields no rows, Elements ends up empty.
            dbType.Elements = new List<DbKdsLayoutElement>();
            foreach (KDS_LAYOUT_ELEMENT row in list1)
            {
                // Each element is built inline rather than through DbKdsLayoutElement.Create. A
                // column added to the element record therefore has to be copied here as well.
                DbKdsLayoutElement tmp = new DbKdsLayoutElement();
                dbType.Elements.Add(tmp);
                tmp.KdsLayoutElementID = new DbKey.KdsLayoutElementID(row.KdsLayoutElementID);
                tmp.HierStrucID = new DbKey.HierStrucID(row.HierStrucID);
                tmp.KdsLayoutStyleID = new DbKey.KdsLayoutStyleID(row.KdsLayoutStyleID);
                tmp.ObjectNumber = row.ObjectNumber;
                tmp.LayoutElementType = row.LayoutElementType;
                tmp.AlternateLayoutElementType = row.AlternateLayoutElementType;
                tmp.RowNumber = row.RowNumber;
                tmp.ColumnNumber = row.ColumnNumber;
                tmp.Justification = row.Justification;
                tmp.Width = row.Width;
                tmp.ColumnTitle = row.ColumnTitle;
                tmp.FontName = row.FontName;
                tmp.FontSize = row.FontSize;
                tmp.FontBold = row.FontBold;
                tmp.ForeGroundColor = row.ForeGroundColor;
            }
            return dbType;
        }
    }
}
