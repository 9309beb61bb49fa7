/*
 * Gives typed, get-only access to one BinaryDataSet row holding many settings, mostly image names
 * and short numeric values. Only the data set reference and row index are stored, and every
 * property calls the data set getter for its column each time it is read. Callers that read a
 * property repeatedly therefore repeat the lookup.
 */
using Elmetor.EGatewayHandlerCommon;

namespace Elmetor.PosCore.DataStore.RawRecords
{
    internal class GMS_PARAMETER
    {
        /// <summary>
        /// Shared data set; the row index below selects which of its rows every property reads.
        /// </summary>
        private BinaryDataSet m_bds;
        private int m_row;

        public long GMSParamID { get { return m_bds.GetInt64(m_row, 0); } }
        public long HierStrucID { get { return m_bds.GetInt64(m_row, 1); } }
        public bool IsEnabled { get { return m_bds.GetBoolean(m_row, 2); } }
        /// <summary>
        /// Columns 3 through 15 are consecutive string columns read through GetString. Their order
        /// here must match the data set's column order exactly, because each index is hard-coded.
        /// </summary>
        public string TableSelectImageName { get { return m_bds.GetString(m_row, 3); } }
        public string TableDirtyImageName { get { return m_bds.GetString(m_row, 4); } }
        public string TableSeatedImageName { get { return m_bds.GetString(m_row, 5); } }
        public string TableOccupiedImageName { get { return m_bds.GetString(m_row, 6); } }
        public string TablePrintedImageName { get { return m_bds.GetString(m_row, 7); } }
        public string TablePaidImageName { get { return m_bds.GetString(m_row, 8); } }
        public string TableParentImageName { get { return m_bds.GetString(m_row, 9); } }
        public string TableChildImageName { get { return m_bds.GetString(m_row, 10); } }
        public string TableClosedImageName { get { return m_bds.GetString(m_row, 11); } }
        public string TableReservedImageName { get { return m_bds.GetString(m_row, 12); } }
        public string TableUserSuggestedImageName { get { return m_bds.GetString(m_row, 13); } }
        public string TableSysSuggestedImageName { get { return m_bds.GetString(m_row, 14); } }
        public string HostAreaImageName { get { return m_bds.GetString(m_row, 15); } }
        public string LoyaltyModuleID { get { return m_bds.GetString(m_row, 16); } }
        public string OptionBits { get { return m_bds.GetString(m_row, 17); } }
        public short AutoAbandonWaitlistDelay { get { return m_bds.GetInt16(m_row, 18); } }
        public short ReservationToWaitlistDelay { get { return m_bds.GetInt16(m_row, 19); } }
        /// <summary>
        /// Max precedes min in both pairs: confirmation numbers at columns 20 and 21, and notice
        /// values at columns 22 and 23. Swapping an index would silently swap a bound.
        /// </summary>
        public long MaxConfirmationNumber { get { return m_bds.GetInt64(m_row, 20); } }
        public long MinConfirmationNumber { get { return m_bds.GetInt64(m_row, 21); } }
        public short MaxReservationNotice { get { return m_bds.GetInt16(m_row, 22); } }
        public short MinReservationNotice { get { return m_bds.GetInt16(m_row, 23); } }
        public string HighLightedTableImageName { get { return m_bds.GetString(m_row, 24); } }
        public short PerMinWaitingPastQuoteWgt { get { return m_bds.GetInt16(m_row, 25); } }
        public int WaitQuoteInterval { get { return m_bds.GetInt32(m_row, 26); } }
        public short AutoResetPaidStatus { get { return m_bds.GetInt16(m_row, 27); } }
        public short ServerUnavailableMinutes { get { return m_bds.GetInt16(m_row, 28); } }

        public GMS_PARAMETER(BinaryDataSet bds, int row)
        {
            m_bds = bds;
            m_row = row;
        }
    }
}
