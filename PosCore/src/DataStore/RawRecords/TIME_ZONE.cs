/*
 * Exposes one time zone row: a 64-bit TzIndex, two strings and a 16-bit MinuteDiff. Each value is
 * read from the BinaryDataSet on demand by Time_Zone column index. The wrapper builds no
 * TimeZoneInfo; MinuteDiff is returned as the raw stored integer.
 */
using System;
using System.Data;
using System.Transactions;
using Elmetor.EGatewayHandlerCommon;
using Elmetor.PosCommonClasses.MessageDefs;
using Elmetor.PosCommonClasses.Tools;
using Elmetor.PosCore.DataStore.Providers.Columns;

namespace Elmetor.PosCore.DataStore.RawRecords
{
    class TIME_ZONE
    {
        BinaryDataSet m_bds;
        int m_row;

        public long TzIndex
        {
            get { return m_bds.GetInt64(m_row, (int)Time_Zone.TzIndex); }
        }

        public string TimeZone
        {
            get { return m_bds.GetString(m_row, (int)Time_Zone.TimeZone); }
        }
        public string DisplayName
        {
            get { return m_bds.GetString(m_row, (int)Time_Zone.DisplayName); }
        }
        public short MinuteDiff
        {
            get { return m_bds.GetInt16(m_row, (int)Time_Zone.MinuteDiff); }
        }

        public TIME_ZONE(BinaryDataSet bds, int row)
        {
            m_bds = bds;
            m_row = row;
        }
    }
}
