/*
 * Gives typed read access to one BinaryDataSet row. The constructor records the dataset and row,
 * and each getter passes that row and its Columns ordinal to the dataset's Get method for the
 * column's type. No conversion or validation happens beyond the choice of that method.
 */
using System;
using System.Data;
using Elmetor.PosCore.Extensibility;
using Elmetor.EGatewayHandlerCommon;

namespace Elmetor.PosCore.Extensibility.DataStore.RawRecords
{
    internal class ASSEMBLY_CONFIG
    {
        /// <summary>
        /// The ordinals are not contiguous: after AssemblyName at 6 they resume at 9, so columns 7
        /// and 8 are not read by this class.
        /// </summary>
        private enum Columns
        {
            AssemblyConfigID = 0,
            HierStrucID = 1,
            ObjectNumber = 2,
            NameID = 3,
            ContentDataID = 4,
            ModuleType = 5,
            AssemblyName = 6,
            MinimumCompatibility = 9,
            MaximumCompatibility = 10
        }

        private BinaryDataSet m_bds;
        private int m_row;
        /// <summary>
        /// AssemblyConfigID is read as Int64, while ObjectNumber and ModuleType in the same row are
        /// read as 32-bit ints.
        /// </summary>
        public Int64 AssemblyConfigID { get { return m_bds.GetInt64(m_row, (int)Columns.AssemblyConfigID); } }
        public Int64 HierStrucID { get { return m_bds.GetInt64(m_row, (int)Columns.HierStrucID); } }
        public int ObjectNumber { get { return m_bds.GetInt32(m_row, (int)Columns.ObjectNumber); } }
        public Int64 NameID { get { return m_bds.GetInt64(m_row, (int)Columns.NameID); } }
        public Int64 ContentDataID { get { return m_bds.GetInt64(m_row, (int)Columns.ContentDataID); } }
        public int ModuleType { get { return m_bds.GetInt32(m_row, (int)Columns.ModuleType); } }
        public String AssemblyName { get { return m_bds.GetString(m_row, (int)Columns.AssemblyName); } }
        /// <summary>
        /// Both compatibility bounds come back as raw strings. Nothing in this class compares or
        /// parses them, so any range check is left to the caller.
        /// </summary>
        public String MinimumCompatibility { get { return m_bds.GetString(m_row, (int)Columns.MinimumCompatibility); } }
        public String MaximumCompatibility { get { return m_bds.GetString(m_row, (int)Columns.MaximumCompatibility); } }

        public ASSEMBLY_CONFIG(BinaryDataSet bds, int row)
        {
            m_bds = bds;
            m_row = row;
        }
    }
}
