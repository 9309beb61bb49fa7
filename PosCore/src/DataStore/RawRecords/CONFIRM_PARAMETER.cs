/*
 * Presents one CONFIRM_PARAMETER row of a BinaryDataSet as thirteen typed properties, each read by
 * fixed position at access time. Positions 6 and 7 have no property, so the getters jump from
 * PopUpTimeout at 5 to DaysAdjustClsdChk at 8.
 */
using System.Diagnostics.CodeAnalysis;
using Elmetor.EGatewayHandlerCommon;


namespace Elmetor.PosCore.DataStore.RawRecords
{
    [SuppressMessage("StyleCop.CSharp.MaintainabilityRules", "SA1401:FieldsMustBePrivate", Justification = "BinaryDataSet is a defacto collection and should be exposed as a value.")]
    internal class CONFIRM_PARAMETER
    {
        /// <summary>
        /// ConfirmParamID is 32-bit, unlike the 64-bit keys of the CM_ classes.
        /// </summary>
        public int ConfirmParamID
        {
            get { return m_bds.GetInt32(m_row, 0); }
        }
        public long HierStrucID
        {
            get { return m_bds.GetInt64(m_row, 1); }
        }
        public string OptionBits
        {
            get { return m_bds.GetString(m_row, 2); }
        }
        public int MaxGuest
        {
            get { return m_bds.GetInt32(m_row, 3); }
        }
        public int MaxCheckPrint
        {
            get { return m_bds.GetInt32(m_row, 4); }
        }
        /// <summary>
        /// PopUpTimeout, EmpLockDuration and HoldFireWarningTime are raw ints. No unit conversion
        /// happens here, so callers apply whatever unit the column holds.
        /// </summary>
        public int PopUpTimeout
        {
            get { return m_bds.GetInt32(m_row, 5); }
        }
        public int DaysAdjustClsdChk
        {
            get { return m_bds.GetInt32(m_row, 8); }
        }
        public int DaysReopenClsdChk
        {
            get { return m_bds.GetInt32(m_row, 9); }
        }
        public int EmpLockDuration
        {
            get { return m_bds.GetInt32(m_row, 10); }
        }
        public int EmpLockSchStartTime
        {
            get { return m_bds.GetInt32(m_row, 11); }
        }
        /// <summary>
        /// The second string column, at position 12. Like OptionBits, it is returned as GetString
        /// yields it.
        /// </summary>
        public string WorkstationReportsDefaultView
        {
            get { return m_bds.GetString(m_row, 12); }
        }
        public int HoldFireWarningTime
        {
            get { return m_bds.GetInt32(m_row, 13); }
        }
        public int DaysReprintClsdChk
        {
            get { return m_bds.GetInt32(m_row, 14); }
        }

        private BinaryDataSet m_bds;
        private int m_row;

        public CONFIRM_PARAMETER(BinaryDataSet bds, int row)
        {
            m_bds = bds;
            m_row = row;
        }
    }
}
