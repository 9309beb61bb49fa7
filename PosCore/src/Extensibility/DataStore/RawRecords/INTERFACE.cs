/*
 * Presents one row of a BinaryDataSet as interface configuration fields. It keeps a reference to
 * the shared dataset and a row index, and each property reads one column by fixed ordinal with the
 * matching typed accessor on every access. The fields cover identifiers, serial settings, TCP and
 * SPX addressing, and service settings, all taken as stored. No value is validated, combined or
 * cached here.
 */
using System;
using Elmetor.EGatewayHandlerCommon;

namespace Elmetor.PosCore.Extensibility.DataStore.RawRecords
{
    /// <summary>
    /// A read-only view. Changes to the dataset row after construction are visible through later
    /// property reads.
    /// </summary>
    internal class INTERFACE
    {
        private BinaryDataSet m_bds;
        private int m_row;

        public Int32 InterfaceID
        {
            get { return m_bds.GetInt32(m_row, 0); }
        }
        /// <summary>
        /// Int64, the same width as the key in column 0 of HIERARCHY_STRUCTURE.
        /// </summary>
        public Int64 HierStrucID
        {
            get { return m_bds.GetInt64(m_row, 1); }
        }
        public Int32 ObjectNumber
        {
            get { return m_bds.GetInt32(m_row, 2); }
        }
        public Int32 PosPcID
        {
            get { return m_bds.GetInt32(m_row, 3); }
        }
        public Int32 BackupPosPcID
        {
            get { return m_bds.GetInt32(m_row, 4); }
        }
        public Int64 NameID
        {
            get { return m_bds.GetInt64(m_row, 5); }
        }
        public Int16 ServiceType
        {
            get { return m_bds.GetInt16(m_row, 6); }
        }
        public string OptionBits
        {
            get { return m_bds.GetString(m_row, 7); }
        }
        public string ScriptName
        {
            get { return m_bds.GetString(m_row, 8); }
        }
        public Int32 HeapSize
        {
            get { return m_bds.GetInt32(m_row, 9); }
        }
        public Int32 Timeout
        {
            get { return m_bds.GetInt32(m_row, 10); }
        }
        public Int32 PingFrequency
        {
            get { return m_bds.GetInt32(m_row, 11); }
        }
        /// <summary>
        /// This property and OfflineInterfaceNumber are plain Int32 columns. Resolving them to
        /// another INTERFACE row is left to callers.
        /// </summary>
        public Int32 BackupInterfaceNumber
        {
            get { return m_bds.GetInt32(m_row, 12); }
        }
        public Int32 OfflineInterfaceNumber
        {
            get { return m_bds.GetInt32(m_row, 13); }
        }
        public Int32 SimDbSync
        {
            get { return m_bds.GetInt32(m_row, 14); }
        }
        public string SimDbDll
        {
            get { return m_bds.GetString(m_row, 15); }
        }
        public Int32 SimDbInterfaceNumber
        {
            get { return m_bds.GetInt32(m_row, 16); }
        }
        public Int16 InterfaceType
        {
            get { return m_bds.GetInt16(m_row, 17); }
        }
        public string TtyOptionBits
        {
            get { return m_bds.GetString(m_row, 18); }
        }
        public string TtyDevice
        {
            get { return m_bds.GetString(m_row, 19); }
        }
        /// <summary>
        /// Read with GetInt16, so stored values are limited to the Int16 range of -32768 to 32767.
        /// </summary>
        public Int16 TtyBaudRate
        {
            get { return m_bds.GetInt16(m_row, 20); }
        }
        public Int16 TtyWordLength
        {
            get { return m_bds.GetInt16(m_row, 21); }
        }
        /// <summary>
        /// Host and port are exposed separately, with the host as a string at column 22 and the
        /// port as Int32 at column 23. Nothing here joins or parses them.
        /// </summary>
        public string TcpHost
        {
            get { return m_bds.GetString(m_row, 22); }
        }
        public Int32 TcpPort
        {
            get { return m_bds.GetInt32(m_row, 23); }
        }
        /// <summary>
        /// The three SPX addressing parts are each returned as raw strings, with no parsing.
        /// </summary>
        public string SpxNetwork
        {
            get { return m_bds.GetString(m_row, 24); }
        }
        public string SpxNode
        {
            get { return m_bds.GetString(m_row, 25); }
        }
        public string SpxSocket
        {
            get { return m_bds.GetString(m_row, 26); }
        }
        /// <summary>
        /// Ordinals skip from 26 to 29, and no property reads columns 27 or 28. The ordinals mirror
        /// the dataset layout, so a new property must use the true column index.
        /// </summary>
        public string NameInternal
        {
            get { return m_bds.GetString(m_row, 29); }
        }
        public Int32 ServiceID
        {
            get { return m_bds.GetInt32(m_row, 30); }
        }
        public Int16 EncodingType
        {
            get { return m_bds.GetInt16(m_row, 31); }
        }

        /// <summary>
        /// Does no validation. A null dataset or bad row index surfaces only when a property is
        /// first read.
        /// </summary>
        public INTERFACE(BinaryDataSet bds, int row)
        {
            m_bds = bds;
            m_row = row;
        }
    }
}
