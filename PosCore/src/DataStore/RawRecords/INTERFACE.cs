/*
 * Reads one BinaryDataSet row as a set of typed properties. Each getter calls GetInt16, GetInt32,
 * GetInt64 or GetString with the stored row and a fixed column. Values are returned as stored, so
 * strings such as the device, host and node fields are not parsed or checked here. Because the
 * getter type must match how the column is stored, changing a property's type means changing its
 * getter call too.
 */
using System;
using Elmetor.EGatewayHandlerCommon;

namespace Elmetor.PosCore.DataStore.RawRecords
{
    internal class INTERFACE
    {
        public int   InterfaceID              { get { return m_bds.GetInt32(m_row, 0); }}
        public Int64 HierStrucID              { get { return m_bds.GetInt64(m_row, 1); }}
        public int   ObjectNumber             { get { return m_bds.GetInt32(m_row, 2); }}
        public int   PosPcID                  { get { return m_bds.GetInt32(m_row, 3); }}
        public int   BackupPosPcID            { get { return m_bds.GetInt32(m_row, 4); }}
        public Int64 NameID                   { get { return m_bds.GetInt64(m_row, 5); }}
        /// <summary>
        /// ServiceType is read as Int16 from column 6. ServiceID further down is a separate column,
        /// 30, read as Int32.
        /// </summary>
        public Int16 ServiceType              { get { return m_bds.GetInt16(m_row, 6); }}
        public String OptionBits              { get { return m_bds.GetString(m_row, 7); }}
        public String ScriptName              { get { return m_bds.GetString(m_row, 8); }}
        public int   HeapSize                 { get { return m_bds.GetInt32(m_row, 9); }}
        public int   Timeout                  { get { return m_bds.GetInt32(m_row, 10); }}
        public int   PingFrequency            { get { return m_bds.GetInt32(m_row, 11); }}
        public int   BackupInterfaceNumber    { get { return m_bds.GetInt32(m_row, 12); }}
        public int   OfflineInterfaceNumber   { get { return m_bds.GetInt32(m_row, 13); }}
        public int   SimDbSync                { get { return m_bds.GetInt32(m_row, 14); }}
        public String SimDbDll                { get { return m_bds.GetString(m_row, 15); }}
        public int   SimDbInterfaceNumber     { get { return m_bds.GetInt32(m_row, 16); }}
        public Int16 InterfaceType            { get { return m_bds.GetInt16(m_row, 17); }}
        public String TtyOptionBits           { get { return m_bds.GetString(m_row, 18); }}
        public String TtyDevice               { get { return m_bds.GetString(m_row, 19); }}
        /// <summary>
        /// Both TTY settings are read as Int16, so they can only hold -32768 to 32767.
        /// </summary>
        public Int16 TtyBaudRate              { get { return m_bds.GetInt16(m_row, 20); }}
        public Int16 TtyWordLength            { get { return m_bds.GetInt16(m_row, 21); }}
        public String TcpHost                 { get { return m_bds.GetString(m_row, 22); }}
        /// <summary>
        /// Read as a full int, with no range check against valid port numbers in this class.
        /// </summary>
        public int   TcpPort                  { get { return m_bds.GetInt32(m_row, 23); }}
        public String SpxNetwork              { get { return m_bds.GetString(m_row, 24); }}
        public String SpxNode                 { get { return m_bds.GetString(m_row, 25); }}
        public String SpxSocket               { get { return m_bds.GetString(m_row, 26); }}
        /// <summary>
        /// Columns 27 and 28 have no property, so the index jumps from SpxSocket's 26 to 29.
        /// </summary>
        public String NameInternal            { get { return m_bds.GetString(m_row, 29); }}
        public int ServiceID                  { get { return m_bds.GetInt32(m_row, 30); } }
        /// <summary>
        /// EncodingType is declared short, which is the same type as Int16, and is read with
        /// GetInt16.
        /// </summary>
        public short EncodingType             { get { return m_bds.GetInt16(m_row, 31);  } }

        /// <summary>
        /// Keeps the data set and row for later reads and does no work of its own.
        /// </summary>
        public INTERFACE(BinaryDataSet bds, int row)
        {
            m_bds = bds;
            m_row = row;
        }

        private BinaryDataSet m_bds;
        private int m_row;
    }
}
