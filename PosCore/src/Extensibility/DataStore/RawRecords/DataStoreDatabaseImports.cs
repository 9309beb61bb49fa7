/*
 * Provides read-only row views over a BinaryDataSet, one class per source table. Each view stores
 * the dataset and a row number and reads every property from a fixed column position on each
 * access, so nothing is cached and values follow the dataset's current contents. Column numbers
 * are hard-coded per table and some positions are not exposed, so the property-to-column mapping
 * must match the dataset's layout exactly.
 */
using System.Data;
using Elmetor.EGatewayHandlerCommon;
using Elmetor.PosCore.Common;
using Elmetor.PosCore.Extensibility.SystemServices;

namespace Elmetor.PosCore.Extensibility.DataStore.RawRecords
{
    internal class WORKSTATION_PRINTER
    {
        /// <summary>
        /// Dataset and row fixed at construction; every getter reads from this pair.
        /// </summary>
        private BinaryDataSet m_bds;
        private int           m_row;
        /// <summary>
        /// Columns 5 and 6 are not exposed; PrinterID reads column 7.
        /// </summary>
        public int  WkstaPrtID           { get { return m_bds.GetInt32     (m_row,  0); } }
        public long HierStrucID          { get { return m_bds.GetInt64     (m_row,  1); } }
        public int  WorkstationID        { get { return m_bds.GetInt32     (m_row,  2); } }
        public int  PrinterType          { get { return m_bds.GetInt32     (m_row,  3); } }
        public long DeviceID             { get { return m_bds.GetInt64     (m_row,  4); } }
        public int  PrinterID            { get { return m_bds.GetInt32     (m_row,  7); } }
        public long PrinterGroupID       { get { return m_bds.GetInt64     (m_row,  8); } }

        /// <summary>
        /// The row number is stored without any range check.
        /// </summary>
        public WORKSTATION_PRINTER (BinaryDataSet bds, int row) { m_bds = bds; m_row = row; }
    }

    /// <summary>
    /// As in WORKSTATION_PRINTER, columns 5 and 6 are skipped and TouchscreenObjNum reads column 7.
    /// </summary>
    internal class WORKSTATION_REV_CTR_TOUCHSCRN
    {
        private BinaryDataSet m_bds;
        private int           m_row;
        public int    WkstaRvcTouchscrnID            { get { return m_bds.GetInt32     (m_row,  0); } }
        public long   HierStrucID                    { get { return m_bds.GetInt64     (m_row,  1); } }
        public int    WorkstationID                  { get { return m_bds.GetInt32     (m_row,  2); } }
        public short  WkstaRvcTscrnIndex             { get { return m_bds.GetInt16     (m_row,  3); } }
        public int    RevCtrID                       { get { return m_bds.GetInt32     (m_row,  4); } }
        public int    TouchscreenObjNum              { get { return m_bds.GetInt32     (m_row,  7); } }

        public WORKSTATION_REV_CTR_TOUCHSCRN (BinaryDataSet bds, int row) { m_bds = bds; m_row = row; }
    }

    internal class WORKSTATION_ROUTING_GROUP
    {
        private BinaryDataSet m_bds;
        private int           m_row;
        /// <summary>
        /// Here WorkstationID sits at column 1 and HierStrucID at column 2, the reverse of the
        /// other workstation tables.
        /// </summary>
        public int    WkstnRoutingGroupID            { get { return m_bds.GetInt32     (m_row,  0); } }
        public int    WorkstationID                  { get { return m_bds.GetInt32     (m_row,  1); } }
        public long   HierStrucID                    { get { return m_bds.GetInt64     (m_row,  2); } }
        public int    RoutingGroupObjNum             { get { return m_bds.GetInt32     (m_row,  3); } }
        /// <summary>
        /// Read as a string column rather than a number.
        /// </summary>
        public string OrderDeviceBitMask             { get { return m_bds.GetString    (m_row,  4); } }

        public WORKSTATION_ROUTING_GROUP (BinaryDataSet bds, int row) { m_bds = bds; m_row = row; }
    }

    /// <summary>
    /// Each row appears to hold one named integer setting for a workstation.
    /// </summary>
    internal class WS_HEU_ALG_CONFIG
    {
        private BinaryDataSet m_bds;
        private int           m_row;
        public int    ConfigID                       { get { return m_bds.GetInt32     (m_row,  0); } }
        /// <summary>
        /// Read as a 32-bit value here, while the other tables in this file read HierStrucID as
        /// 64-bit.
        /// </summary>
        public int    HierStrucID                    { get { return m_bds.GetInt32     (m_row,  1); } }
        public int    WorkstationID                  { get { return m_bds.GetInt32     (m_row,  2); } }
        public string ConfigName                     { get { return m_bds.GetString    (m_row,  3); } }
        public int    ConfigValue                    { get { return m_bds.GetInt32     (m_row,  4); } }

        public WS_HEU_ALG_CONFIG (BinaryDataSet bds, int row) { m_bds = bds; m_row = row; }
    }
}
