/*
 * Maps one row of a BinaryDataSet to typed properties. Each get calls the matching Get method with
 * the stored row and a fixed column index. Columns 17 to 19 and 25 have no property, so the
 * indices jump after IconNumber and after ChangeSetObjNum. Option bit properties return the raw
 * strings, and no parsing happens here.
 */
using Elmetor.EGatewayHandlerCommon;

namespace Elmetor.PosCore.Extensibility.DataStore.RawRecords
{
    internal class SERVICE_CHARGE
    {
        private BinaryDataSet m_bds;
        private int m_row;

        public int SvcChgID => m_bds.GetInt32(m_row, 0);
        public long HierStrucID => m_bds.GetInt64(m_row, 1);
        public int ObjectNumber => m_bds.GetInt32(m_row, 2);
        public long NameID => m_bds.GetInt64(m_row, 3);
        public string OptionBits => m_bds.GetString(m_row, 4);
        public string PrintOptionBits => m_bds.GetString(m_row, 5);
        public int Nlu => m_bds.GetInt32(m_row, 6);
        public bool TransDfltMain => m_bds.GetBoolean(m_row, 7);
        public int MainMenuLvlIndex => m_bds.GetInt32(m_row, 8);
        public bool TransDfltSub => m_bds.GetBoolean(m_row, 9);
        public int SubMenuLvlIndex => m_bds.GetInt32(m_row, 10);
        /// <summary>
        /// Percentage and Amount are separate decimal columns, 11 and 12; this class does not
        /// choose between them.
        /// </summary>
        public decimal Percentage => m_bds.GetDecimal(m_row, 11);
        public decimal Amount => m_bds.GetDecimal(m_row, 12);
        public int TipsPaidTendMedNumber => m_bds.GetInt32(m_row, 13);
        public decimal PercentTipsPaid => m_bds.GetDecimal(m_row, 14);
        public int PrivilegeGrp => m_bds.GetInt32(m_row, 15);
        public int IconNumber => m_bds.GetInt32(m_row, 16);
        /// <summary>
        /// Halo reads column 20 rather than 17 because columns 17 to 19 are skipped; for example,
        /// new SERVICE_CHARGE(bds, 2).Halo calls bds.GetDecimal(2, 20).
        /// </summary>
        public decimal Halo => m_bds.GetDecimal(m_row, 20);
        public int TaxClassObjNum => m_bds.GetInt32(m_row, 21);
        public int SluIndex => m_bds.GetInt32(m_row, 22);
        public int HhtSluIndex => m_bds.GetInt32(m_row, 23);
        public int ChangeSetObjNum => m_bds.GetInt32(m_row, 24);
        public long EffectivityID => m_bds.GetInt64(m_row, 26);
        public int RptGrpObjNum => m_bds.GetInt32(m_row, 27);

        public SERVICE_CHARGE(BinaryDataSet bds, int row)
        {
            m_bds = bds;
            m_row = row;
        }
    }
}
