/*
 * Gives typed, read-only access to one row of a BinaryDataSet, mapping each property to a fixed
 * column ordinal between 0 and 30. The record stores only the set and row index passed to its
 * constructor, so values reflect whatever the set holds when a property is read. The ordinals are
 * not contiguous, so a property's position in the class does not tell you its column.
 */
using System;
using System.Data;
using Elmetor.EGatewayHandlerCommon;

namespace Elmetor.PosCore.DataStore.RawRecords
{
    internal class MENU_ITEM_DEFINITION
    {
        private BinaryDataSet m_bds;
        private int m_row;

        public Int64 MenuItemDefID
        {
            get { return m_bds.GetInt64(m_row, 0); }
        }

        public Int64 HierStrucID
        {
            get { return m_bds.GetInt64(m_row, 1); }
        }

        public Int32 MenuItemMasterID
        {
            get { return m_bds.GetInt32(m_row, 2); }
        }

        public Int32 SequenceNum
        {
            get { return m_bds.GetInt32(m_row, 3); }
        }

        public Int64 Name1ID
        {
            get { return m_bds.GetInt64(m_row, 4); }
        }

        public Int64 Name2ID
        {
            get { return m_bds.GetInt64(m_row, 5); }
        }

        public Int32 SluSort
        {
            get { return m_bds.GetInt32(m_row, 6); }
        }

        public Int64 NluNumber
        {
            get { return m_bds.GetInt64(m_row, 7); }
        }

        public decimal Tare
        {
            get { return m_bds.GetDecimal(m_row, 8); }
        }

        public decimal Surcharge
        {
            get { return m_bds.GetDecimal(m_row, 9); }
        }

        public Int32 IconNumber
        {
            get { return m_bds.GetInt32(m_row, 10); }
        }

        public string OptionBits
        {
            get { return m_bds.GetString(m_row, 11); }
        }

        public int SpecialCount
        {
            get { return m_bds.GetInt32(m_row, 12); }
        }

        /// <summary>
        /// Columns 13 and 14 have no accessor, so PrepTime reads column 15, and Name3ID reads 17
        /// after 16 is skipped.
        /// </summary>
        public Int32 PrepTime
        {
            get { return m_bds.GetInt32(m_row, 15); }
        }

        public Int64 Name3ID
        {
            get { return m_bds.GetInt64(m_row, 17); }
        }

        public Int64 LongDescriptorID
        {
            get { return m_bds.GetInt64(m_row, 18); }
        }

        /// <summary>
        /// Column 19 is skipped as well; MenuItemClassObjNum starts the run of columns 20 through
        /// 26.
        /// </summary>
        public int MenuItemClassObjNum
        {
            get { return m_bds.GetInt32(m_row, 20); }
        }

        public int NluGroupIndex
        {
            get { return m_bds.GetInt32(m_row, 21); }
        }

        public int SluIndex
        {
            get { return m_bds.GetInt32(m_row, 22); }
        }

        public int HhtSluIndex
        {
            get { return m_bds.GetInt32(m_row, 23); }
        }

        public string MainLvl
        {
            get { return m_bds.GetString(m_row, 24); }
        }

        public string SubLvl
        {
            get { return m_bds.GetString(m_row, 25); }
        }

        public Int64 PosRef
        {
            get { return m_bds.GetInt64(m_row, 26); }
        }

        /// <summary>
        /// Column 27 has no accessor, so PrintClassObjNum reads 28, followed by 29 and 30 for the
        /// last two properties.
        /// </summary>
        public int PrintClassObjNum
        {
            get { return m_bds.GetInt32(m_row, 28); }
        }

	    public Int32 PrefixLevelOverride
	    {
		    get { return m_bds.GetInt32(m_row, 29); }	
	    }
	    public Int32 GuestCount
        {
            get { return m_bds.GetInt32(m_row, 30); }
        }

        /// <summary>
        /// Both arguments are stored without any check; a null set fails with a
        /// NullReferenceException only on the first property read, not here.
        /// </summary>
        public MENU_ITEM_DEFINITION(BinaryDataSet bds, int row)
        {
            m_bds = bds;
            m_row = row;
        }
    }
}
