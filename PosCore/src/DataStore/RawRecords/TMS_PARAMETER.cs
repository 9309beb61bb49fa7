/*
 * Reads one TMS parameter row from a BinaryDataSet. The row holds its ID, HierStrucID, an
 * InterfaceID, an option-bit string, an OperatorID and a WorkstationID, each fetched by its
 * Tms_Parameter column index when its property is read.
 */
using System.Data;
using System.Transactions;
using Elmetor.EGatewayHandlerCommon;
using Elmetor.PosCommonClasses.MessageDefs;
using Elmetor.PosCommonClasses.Tools;
using Elmetor.PosCore.DataStore.Providers.Columns;

namespace Elmetor.PosCore.DataStore.RawRecords
{
    class TMS_PARAMETER
    {
        BinaryDataSet m_bds;
        int m_row;

        public int TmsParamID
        {
            get { return m_bds.GetInt32(m_row, (int)Tms_Parameter.TmsParamID); }
        }

        public long HierStrucID
        {
            get { return m_bds.GetInt64(m_row, (int)Tms_Parameter.HierStrucID); }
        }

        public int InterfaceID
        {
            get { return m_bds.GetInt32(m_row, (int)Tms_Parameter.InterfaceID); }
        }

        public string OptionBits
        {
            get { return m_bds.GetString(m_row, (int)Tms_Parameter.OptionBits); }
        }

        /// <summary>
        /// OperatorID is 64-bit, while InterfaceID and WorkstationID are 32-bit. WorkstationID
        /// matches the width of WORKSTATION.WorkstationID.
        /// </summary>
        public long OperatorID
        {
            get { return m_bds.GetInt64(m_row, (int)Tms_Parameter.OperatorID); }
        }

        public int WorkstationID
        {
            get { return m_bds.GetInt32(m_row, (int)Tms_Parameter.WorkstationID); }
        }

        public TMS_PARAMETER(BinaryDataSet bds, int row)
        {
            m_bds = bds;
            m_row = row;
        }
    }
}
