/*
 * Wraps one BinaryDataSet row as four read-only properties, each read from the dataset whenever it
 * is accessed.
 */
using System;
using System.Data;
using Elmetor.PosCore.Extensibility;
using Elmetor.EGatewayHandlerCommon;

namespace Elmetor.PosCore.Extensibility.DataStore.RawRecords
{
    /// <summary>
    /// BarcodeFormatSetID is read as a 32-bit int, the same type as the BarcodeFormatSetID property
    /// of BARCODE_FORMAT.
    /// </summary>
    internal class BARCODE_FORMAT_SET
    {
        /// <summary>
        /// The ordinals run 0 to 3; ObjectNumber is column 3 even though it comes at position 2 in
        /// several sibling record classes.
        /// </summary>
        private enum Columns
        {
            BarcodeFormatSetID = 0,
            HierStrucID = 1,
            NameID = 2,
            ObjectNumber = 3
        }

        private BinaryDataSet m_bds;
        private int m_row;
        public int BarcodeFormatSetID { get { return m_bds.GetInt32(m_row, (int)Columns.BarcodeFormatSetID); } }
        public Int64 HierStrucID { get { return m_bds.GetInt64(m_row, (int)Columns.HierStrucID); } }
        public Int64 NameID { get { return m_bds.GetInt64(m_row, (int)Columns.NameID); } }
        public int ObjectNumber { get { return m_bds.GetInt32(m_row, (int)Columns.ObjectNumber); } }

        public BARCODE_FORMAT_SET(BinaryDataSet bds, int row)
        {
            m_bds = bds;
            m_row = row;
        }
    }
}
