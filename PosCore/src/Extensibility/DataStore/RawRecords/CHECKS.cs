/*
 * Presents one row of a BinaryDataSet as a typed, read-only check record. The constructor only
 * stores the set and a row index. Each getter then calls the matching typed reader on that set
 * with the stored row and a fixed column, so nothing is cached and every read goes back to the
 * set. Columns 0 through 88 are each mapped once, in property order. For example, Tax on a record
 * built for row 3 returns bds.GetDecimal(3, 38).
 */
using System;
using System.Text;
using Elmetor.EGatewayHandlerCommon;

namespace Elmetor.PosCore.Extensibility.DataStore.RawRecords
{
    /// <summary>
    /// Declared without an access modifier, so it is internal to its assembly. There are no setters
    /// and no way to move to another row; to read a different row, construct a new instance over
    /// the same set.
    /// </summary>
    class CHECKS
    {
        /// <summary>
        /// Set that every getter dereferences; the record keeps the reference it was given, so a
        /// null here fails with a NullReferenceException only when a property is first read.
        /// </summary>
        private BinaryDataSet m_bds = null;
        /// <summary>
        /// Passed as the first argument to every typed reader; only the constructor assigns it, so
        /// one instance always reads the same row.
        /// </summary>
        private int m_row = 0;

        /// <summary>
        /// Column indexes are positional literals, so inserting or reordering a column in the set
        /// means renumbering every getter from that point on.
        /// </summary>
        public System.Int64 CheckID { get { return m_bds.GetInt64(m_row, 0); }}
        public System.Int32 RevCtrID { get { return m_bds.GetInt32(m_row, 1); }}
        public System.Int32 CheckNumber { get { return m_bds.GetInt32(m_row, 2); }}
        /// <summary>
        /// Read through GetString, so the value comes back as text rather than a System.Guid, and a
        /// caller that needs a Guid must parse it.
        /// </summary>
        public System.String Guid { get { return m_bds.GetString(m_row, 3); }}
        public System.Int32 Covers { get { return m_bds.GetInt32(m_row, 4); }}
        public System.Int32 DiningTableID { get { return m_bds.GetInt32(m_row, 5); }}
        public System.Int64 EmployeeID { get { return m_bds.GetInt64(m_row, 6); }}
        public System.Int32 CashierID { get { return m_bds.GetInt32(m_row, 7); }}
        public System.Int32 WorkstationID { get { return m_bds.GetInt32(m_row, 8); }}
        public System.Int32 AutofireWorkstationID { get { return m_bds.GetInt32(m_row, 9); }}
        /// <summary>
        /// Columns 10 through 14 are read as DateTime; how an unset time appears depends on
        /// GetDateTime, not on this class.
        /// </summary>
        public System.DateTime CheckOpen { get { return m_bds.GetDateTime(m_row, 10); }}
        public System.DateTime TableOpen { get { return m_bds.GetDateTime(m_row, 11); }}
        public System.DateTime CheckClose { get { return m_bds.GetDateTime(m_row, 12); }}
        public System.DateTime FirstPrint { get { return m_bds.GetDateTime(m_row, 13); }}
        public System.DateTime Fire { get { return m_bds.GetDateTime(m_row, 14); }}
        public System.Int32 AutofireRevCtrID { get { return m_bds.GetInt32(m_row, 15); }}
        public System.Int32 AutofireTendMedID { get { return m_bds.GetInt32(m_row, 16); }}
        public System.String AutofirePrinterMask { get { return m_bds.GetString(m_row, 17); }}
        public System.Int32 AddedToRevCtrID { get { return m_bds.GetInt32(m_row, 18); }}
        public System.Int32 SplitFromRevCtrID { get { return m_bds.GetInt32(m_row, 19); }}
        public System.Int32 AddedToCheckNum { get { return m_bds.GetInt32(m_row, 20); }}
        public System.Int32 SplitFromCheckNum { get { return m_bds.GetInt32(m_row, 21); }}
        public System.Int32 ReopenedFromCheckNum { get { return m_bds.GetInt32(m_row, 22); }}
        public System.Int32 ReopenedToCheckNum { get { return m_bds.GetInt32(m_row, 23); }}
        public System.String Status { get { return m_bds.GetString(m_row, 24); }}
        public System.String ClosedSeat { get { return m_bds.GetString(m_row, 25); }}
        public System.String PrintedSeat { get { return m_bds.GetString(m_row, 26); }}
        public System.Int32 ServingPeriodID { get { return m_bds.GetInt32(m_row, 27); }}
        public System.String ServingPeriodTaxMask { get { return m_bds.GetString(m_row, 28); }}
        public System.Int32 GroupNum { get { return m_bds.GetInt32(m_row, 29); }}
        public System.Int32 OrdTypeID { get { return m_bds.GetInt32(m_row, 30); }}
        public System.Int32 AddedIn { get { return m_bds.GetInt32(m_row, 31); }}
        public System.Int32 SplitOut { get { return m_bds.GetInt32(m_row, 32); }}
        public System.Int32 LineFind { get { return m_bds.GetInt32(m_row, 33); }}
        public System.Int32 PageNumber { get { return m_bds.GetInt32(m_row, 34); }}
        public System.Int32 PrintCount { get { return m_bds.GetInt32(m_row, 35); }}
        public System.String AlternateID { get { return m_bds.GetString(m_row, 36); }}
        /// <summary>
        /// Columns 37 through 44 are read as decimals in one block; nothing here derives one from
        /// another, so Due is the stored value, not a sum of the others.
        /// </summary>
        public System.Decimal SubTotal { get { return m_bds.GetDecimal(m_row, 37); }}
        public System.Decimal Tax { get { return m_bds.GetDecimal(m_row, 38); }}
        public System.Decimal AutoGratuity { get { return m_bds.GetDecimal(m_row, 39); }}
        public System.Decimal Other { get { return m_bds.GetDecimal(m_row, 40); }}
        public System.Decimal Payment { get { return m_bds.GetDecimal(m_row, 41); }}
        public System.Decimal Due { get { return m_bds.GetDecimal(m_row, 42); }}
        public System.Decimal Deposit { get { return m_bds.GetDecimal(m_row, 43); }}
        public System.Decimal MaxTotal { get { return m_bds.GetDecimal(m_row, 44); }}
        public System.Int32 LastWorkstationID { get { return m_bds.GetInt32(m_row, 45); }}
        public System.Int32 LangID { get { return m_bds.GetInt32(m_row, 46); }}
        public System.Byte CloseStatus { get { return m_bds.GetByte(m_row, 47); }}
        public System.Int16 UserCustomData { get { return m_bds.GetInt16(m_row, 48); }}
        public System.DateTime CheckPostingTime { get { return m_bds.GetDateTime(m_row, 49); }}
        public System.Int16 Version { get { return m_bds.GetInt16(m_row, 50); }}
        public System.String KdsOrderID { get { return m_bds.GetString(m_row, 51); }}
        public System.Int32 BarcodeEditCount { get { return m_bds.GetInt32(m_row, 52); }}
        public System.Int32 GiftReceiptCount { get { return m_bds.GetInt32(m_row, 53); }}
        public System.Decimal TaxByCheck { get { return m_bds.GetDecimal(m_row, 54); }}
        public System.Decimal TaxCollected { get { return m_bds.GetDecimal(m_row, 55); }}
        public System.Int16 RoundNumber { get { return m_bds.GetInt16(m_row, 56); }}
        public System.String RoundGuid { get { return m_bds.GetString(m_row, 57); }}
        public System.Int32 PostingServingPeriodID { get { return m_bds.GetInt32(m_row, 58); }}
        /// <summary>
        /// These four string columns, 59 to 62, are read independently of the Int32 *CheckNum
        /// columns 20 to 23, and nothing here keeps the two sets in agreement.
        /// </summary>
        public System.String ReopenedToCheckGuid { get { return m_bds.GetString(m_row, 59); }}
        public System.String ReopenedFromCheckGuid { get { return m_bds.GetString(m_row, 60); }}
        public System.String AddedToCheckGuid { get { return m_bds.GetString(m_row, 61); }}
        public System.String SplitFromCheckGuid { get { return m_bds.GetString(m_row, 62); }}
        public System.Decimal PendingAutoDiscount { get { return m_bds.GetDecimal(m_row, 63); }}
        public System.Int64 TransferToEmployeeID { get { return m_bds.GetInt64(m_row, 64); }}
        public System.Int64 LastEmployeeID { get { return m_bds.GetInt64(m_row, 65); }}
        public System.Int32 DetailCount { get { return m_bds.GetInt32(m_row, 66); }}
        /// <summary>
        /// Returns the array from GetBytes for column 67 as is; the class neither parses it nor
        /// checks it against DetailCount in column 66.
        /// </summary>
        public System.Byte[] CheckDetailData { get { return m_bds.GetBytes(m_row, 67); }}
        public System.Int16 PrintedRoundNumber { get { return m_bds.GetInt16(m_row, 68); }}
        public System.Decimal ItemInclusiveTax { get { return m_bds.GetDecimal(m_row, 69); }}
        public System.Int32 TeamID { get { return m_bds.GetInt32(m_row, 70); }}
        public System.DateTime PickupTime { get { return m_bds.GetDateTime(m_row, 71); }}
        public System.Int64 GroupEventDefDtlID { get { return m_bds.GetInt64(m_row, 72); }}
        public System.Int32 OrdStatusId { get { return m_bds.GetInt32(m_row, 73); }}
        public System.Int32 OrderMethodObjNum { get { return m_bds.GetInt32(m_row, 74); }}
        public System.Byte IntendedPaymentMethod { get { return m_bds.GetByte(m_row, 75); }}
        /// <summary>
        /// Columns 76 to 87 are the Utc-named times; the getters add no time-zone conversion, so
        /// Kind and offset are whatever GetDateTime yields.
        /// </summary>
        public System.DateTime RequestedPickupDateTimeUtc { get { return m_bds.GetDateTime(m_row, 76); }}
        public System.DateTime QuotedPickupDateTimeUtc { get { return m_bds.GetDateTime(m_row, 77); }}
        public System.DateTime ActualPickupDateTimeUtc { get { return m_bds.GetDateTime(m_row, 78); }}
        public System.Int32 PickupQuoteTime { get { return m_bds.GetInt32(m_row, 79); }}
        public System.Byte PickupQuoteType { get { return m_bds.GetByte(m_row, 80); }}
        public System.DateTime RequestedDeliveryDateTimeUtc { get { return m_bds.GetDateTime(m_row, 81); }}
        public System.DateTime QuotedDeliveryDateTimeUtc { get { return m_bds.GetDateTime(m_row, 82); }}
        public System.DateTime ActualDeliveryDateTimeUtc { get { return m_bds.GetDateTime(m_row, 83); }}
        public System.Int32 DeliveryQuoteTime { get { return m_bds.GetInt32(m_row, 84); }}
        public System.Byte DeliveryQuoteType { get { return m_bds.GetByte(m_row, 85); }}
        public System.DateTime PickupPersonArrivalDateTimeUtc { get { return m_bds.GetDateTime(m_row, 86); }}
        public System.DateTime OrderConfirmedDateTimeUtc { get { return m_bds.GetDateTime(m_row, 87); }}
        /// <summary>
        /// Column 88 is the highest index read here, so the set must supply at least 89 columns per
        /// row for every property to be readable.
        /// </summary>
        public System.Int64 DeliveryEmployeeID { get { return m_bds.GetInt64(m_row, 88); }}

        /// <summary>
        /// Stores both arguments without any check, so construction cannot fail; a bad set or row
        /// only shows up once a property is read.
        /// </summary>
        public CHECKS(BinaryDataSet bds, int row)
        {
            m_bds = bds; m_row = row;
        }
    }
}
