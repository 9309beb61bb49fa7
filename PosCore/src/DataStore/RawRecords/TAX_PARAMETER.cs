/*
 * Wraps one tax parameter row for read-only access. The data set and row given to the constructor
 * are kept, and each property fetches its column from that data set at call time, with
 * Tax_Parameter supplying the column indexes. The three option-bit columns come back as plain
 * strings, and the wrapper leaves interpreting them to callers.
 */
using System.Data;
using System.Transactions;
using Elmetor.EGatewayHandlerCommon;
using Elmetor.PosCommonClasses.MessageDefs;
using Elmetor.PosCommonClasses.Tools;
using Elmetor.PosCore.DataStore.Providers.Columns;

namespace Elmetor.PosCore.DataStore.RawRecords
{
    class TAX_PARAMETER
    {
        BinaryDataSet m_bds;
        int m_row;

        public int TaxParamID
        {
            get
            {
                return m_bds.GetInt32(m_row, (int)Tax_Parameter.TaxParamID);
            }
        }

        public long HierStrucID
        {
            get
            {
                return m_bds.GetInt64(m_row, (int)Tax_Parameter.HierStrucID);
            }
        }
        public string OptionBits
        {
            get
            {
                return m_bds.GetString(m_row, (int)Tax_Parameter.OptionBits);
            }
        }

        public string ForeignOptionBits
        {
            get
            {
                return m_bds.GetString(m_row, (int)Tax_Parameter.ForeignOptionBits);
            }
        }

        public string VatPrintOptionBits
        {
            get
            {
                return m_bds.GetString(m_row, (int)Tax_Parameter.VatPrintOptionBits);
            }
        }

        /// <summary>
        /// Neither argument is checked here. A wrong row index or an unusable data set shows up
        /// only when a property is first read, through whatever the data set's accessors do.
        /// </summary>
        public TAX_PARAMETER(BinaryDataSet bds, int row)
        {
            m_bds = bds;
            m_row = row;
        }
    }
}
