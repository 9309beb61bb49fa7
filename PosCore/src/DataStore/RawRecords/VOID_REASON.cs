/*
 * Exposes one void reason row: the row ID, HierStrucID, a 16-bit VoidReasonIndex and a 64-bit
 * NameID. Each is read from the BinaryDataSet on every access by Void_Reason column position. The
 * NameID is returned as a number; resolving it to text happens elsewhere.
 */
using System.Data;
using System.Transactions;
using Elmetor.EGatewayHandlerCommon;
using Elmetor.PosCommonClasses.MessageDefs;
using Elmetor.PosCommonClasses.Tools;
using Elmetor.PosCore.DataStore.Providers.Columns;

namespace Elmetor.PosCore.DataStore.RawRecords
{
    class VOID_REASON
    {
        BinaryDataSet m_bds;
        int m_row;

        public int VoidReasonID
        {
            get { return m_bds.GetInt32(m_row, (int)Void_Reason.VoidReasonID); }
        }

        public long HierStrucID
        {
            get { return m_bds.GetInt64(m_row, (int)Void_Reason.HierStrucID); }
        }

        public short VoidReasonIndex
        {
            get { return m_bds.GetInt16(m_row, (int)Void_Reason.VoidReasonIndex); }
        }

        public long NameID
        {
            get { return m_bds.GetInt64(m_row, (int)Void_Reason.NameID); }
        }

        public VOID_REASON(BinaryDataSet bds, int row)
        {
            m_bds = bds;
            m_row = row;
        }
    }
}
