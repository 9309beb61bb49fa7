/*
 * Gives typed access to one row of a BinaryDataSet. Each property reads its column by fixed
 * ordinal on every access, so nothing is copied. Colours and the image name come back as raw
 * strings with no parsing.
 */
using System;
using System.Text;
using Elmetor.Common;
using Elmetor.EGatewayHandlerCommon;
using Elmetor.Logging;

namespace Elmetor.PosCore.DataStore.RawRecords
{
    internal class DINING_TABLE_CLASS
    {
        private BinaryDataSet m_bds;
        private int m_row;
        /// <summary>
        /// The column order differs from most records here: NameID is at ordinal 1 and HierStrucID
        /// at ordinal 3.
        /// </summary>
        public int DiningTableClassID { get { return m_bds.GetInt32(m_row,0); } }
        public long NameID { get { return m_bds.GetInt64(m_row,1); } }
        public int ObjectNumber { get { return m_bds.GetInt32(m_row,2); } }
        public long HierStrucID { get { return m_bds.GetInt64(m_row,3); } }
        /// <summary>
        /// MinimumCovers and MaximumCovers are Int16 columns. No relation between the two is
        /// enforced here.
        /// </summary>
        public Int16 MinimumCovers { get { return m_bds.GetInt16(m_row,4); } }
        public Int16 MaximumCovers { get { return m_bds.GetInt16(m_row,5); } }
        public string DefaultImageName { get { return m_bds.GetString(m_row,6); } }
        public string DefaultColor { get { return m_bds.GetString(m_row,7); } }
        public string OptionBits { get { return m_bds.GetString(m_row,8); } }
        /// <summary>
        /// DefaultFgndColor reads ordinal 11, and columns 9 and 10 have no property.
        /// </summary>
        public string DefaultFgndColor { get { return m_bds.GetString(m_row,11); } }
        public int DiningTableStatusDefSetNum { get { return m_bds.GetInt32(m_row,12); } }

        public DINING_TABLE_CLASS(BinaryDataSet bds, int row)
        {
            m_bds = bds;
            m_row = row;
        }
    }
}
