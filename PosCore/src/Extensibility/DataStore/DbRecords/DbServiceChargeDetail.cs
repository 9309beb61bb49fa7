/*
 * Holds one service charge line of a check. Its own columns come from a SERVICE_CHARGE_DETAIL raw
 * record and the shared check-line columns come from a CHECK_DETAIL raw record, through two Read
 * overloads that write disjoint fields and so may run in either order. Option settings live in two
 * bit sets and are read through properties that each test one bit, so they reflect the last Read.
 * ReferencesFile matches the table name regardless of case.
 */
using Elmetor.Analytics.Utilities;
using Elmetor.PosCore.CheckServices;
using Elmetor.PosCore.Extensibility.DataStore.RawRecords;

namespace Elmetor.PosCore.Extensibility.DataStore.DbRecords
{
    public class DbServiceChargeDetail : CheckDetailItem
    {
        /// <summary>
        /// Starts as a default key, not null before Read, which replaces it with one built from the
        /// raw value.
        /// </summary>
        public DbKey.SvcChgDtlID    SvcChgDtlID = new DbKey.SvcChgDtlID();
        public int                  SvcChgID;
        /// <summary>
        /// The 30 matches the highest bit read below, by AllowProrate. Read replaces this default
        /// set with the stored bits.
        /// </summary>
        public Bits                 OptionBits = new Bits( 30 );
        public decimal              Percentage;
        public Bits                 PrintOptionBits = new Bits( 1 );
        public int                  PrivilegeLevel;
        public int                  VoidReasonID;
        public DbKey.TillDetailID   TillDetailID = new DbKey.TillDetailID();
        public string               TaxRates;
        public int                  TillSessionID;

        public DbServiceChargeDetail()
        {
        }

        /// <summary>
        /// The accessors use bit indices from 1 up to 30, each reading a single bit. Bits 24, 25
        /// and 29 have no property here.
        /// </summary>
        public bool Open
        {
            get { return OptionBits.CheckBit(1); }
        }

        public bool Amt
        {
            get { return OptionBits.CheckBit(2); }
        }

        public bool ChgTip
        {
            get { return OptionBits.CheckBit(3); }
        }

        public bool AddToTipSvc
        {
            get { return OptionBits.CheckBit(4); }
        }

        public bool RefReqd
        {
            get { return OptionBits.CheckBit(5); }
        }

        public bool ValdReqd
        {
            get { return OptionBits.CheckBit(6); }
        }

        public bool CrdtCardPosting
        {
            get { return OptionBits.CheckBit(7); }
        }

        public bool TaiwanPaidOut
        {
            get { return OptionBits.CheckBit(8); }
        }

        public bool ResetItmzr
        {
            get { return OptionBits.CheckBit(9); }
        }

        public bool PostToCovers
        {
            get { return OptionBits.CheckBit(10); }
        }

        public bool NoAddGrossRcpt
        {
            get { return OptionBits.CheckBit(11); }
        }

        public bool ItemShareable
        {
            get { return OptionBits.CheckBit(12); }
        }

        public bool CashTips
        {
            get { return OptionBits.CheckBit(13); }
        }

        public bool StoredValue
        {
            get { return OptionBits.CheckBit(14); }
        }

        public bool MaskAcctNum
        {
            get { return OptionBits.CheckBit(15); }
        }

        public bool EncryptRef
        {
            get { return OptionBits.CheckBit(16); }
        }

        public bool UseFloor
        {
            get { return OptionBits.CheckBit(17); }
        }

        public bool GiftCert
        {
            get { return OptionBits.CheckBit(18); }
        }

        public bool Truncate
        {
            get { return OptionBits.CheckBit(19); }
        }

        public bool CanadianDebit
        {
            get { return OptionBits.CheckBit(20); }
        }

        public bool PosttoTill
        {
            get { return OptionBits.CheckBit(21); }
        }

        public bool NonRevenueAddToChecksBegunPaidCount
        {
            get { return OptionBits.CheckBit(22); }
        }

        public bool RentalDeposit
        {
            get { return OptionBits.CheckBit(23); }
        }
        /// <summary>
        /// The bit index jumps from 23 to 26 at this property.
        /// </summary>
        public bool BanquetTip
        {
            get { return OptionBits.CheckBit(26); }
        }
        public bool BanquetFee       
        {
            get { return OptionBits.CheckBit(27); }
        }  
        public bool AffectsCashManagement
        {
            get { return OptionBits.CheckBit(28); }
        } 
        /// <summary>
        /// This property reads bit 30 after 28; bit 29 is not exposed.
        /// </summary>
        public bool AllowProrate
        {
            get { return OptionBits.CheckBit(30); }
        }

        #region PrintOptions
        public bool TBD
        {
            get { return PrintOptionBits.CheckBit(1); }
        }
        #endregion

        /// <summary>
        /// Copies the service-charge-specific columns. SvcChgDtlID, TillDetailID and both bit sets
        /// are rebuilt as new objects, while the rest are direct copies. Inherited check-line
        /// fields are left untouched.
        /// </summary>
        internal void Read(DataStoreClient ds, SERVICE_CHARGE_DETAIL rawRecord)
        {
            SvcChgDtlID = new DbKey.SvcChgDtlID(rawRecord.SvcChgDtlID); 
            SvcChgID = rawRecord.SvcChgID; 
            OptionBits = new Bits(rawRecord.OptionBits); 
            Percentage = rawRecord.Percentage; 
            PrintOptionBits = new Bits(rawRecord.PrintOptionBits); 
            PrivilegeLevel = rawRecord.PrivilegeLevel; 
            VoidReasonID = rawRecord.VoidReasonID; 
            TillDetailID = new DbKey.TillDetailID(rawRecord.TillDetailID); 
            TaxRates = rawRecord.TaxRates; 
            TillSessionID = rawRecord.TillSessionID; 
        }

        /// <summary>
        /// Fills only the fields inherited from CheckDetailItem, with CheckID and CheckDetailID
        /// wrapped as new keys. The SERVICE_CHARGE_DETAIL overload supplies the rest of the record.
        /// </summary>
        internal void Read(DataStoreClient ds, CHECK_DETAIL rawRecord) 
        {
            CheckID = new DbKey.CheckID(rawRecord.CheckID); 
            DetailIndex = rawRecord.DetailIndex; 
            DetailType = rawRecord.DetailType; 
            Status = rawRecord.Status; 
            Seat = rawRecord.Seat; 
            RevCtrID = rawRecord.RevCtrID; 
            EmployeeID = rawRecord.EmployeeID; 
            SalesCount = rawRecord.SalesCount; 
            Total = rawRecord.Total; 
            VoidLink = rawRecord.VoidLink; 
            Numerator = rawRecord.Numerator; 
            Denominator = rawRecord.Denominator; 
            StoredValueCardID = rawRecord.StoredValueCardID; 
            StoredValueCardType = rawRecord.StoredValueCardType; 
            DetailPostingTime = rawRecord.DetailPostingTime; 
            DetailLink = rawRecord.DetailLink; 
            TaxForgivenTotal = rawRecord.TaxForgivenTotal; 
            ParentDetailLink = rawRecord.ParentDetailLink; 
            RoundNumber = rawRecord.RoundNumber; 
            CheckDetailID = new DbKey.CheckDetailID(rawRecord.CheckDetailID); 
            KdsDetailLink = rawRecord.KdsDetailLink; 
            KdsOrderID = rawRecord.KdsOrderID; 
            GuestCount = rawRecord.GuestCount; 
            ObjectNumber = rawRecord.ObjectNumber; 
            OwnerDetailLink = rawRecord.OwnerDetailLink; 
        }

        /// <summary>
        /// Upper-cases args and compares the whole string, so "service_charge_detail" returns true
        /// and any other name returns false. A null args throws NullReferenceException at ToUpper.
        /// </summary>
        public static bool ReferencesFile(string args)
        {
            if (args.ToUpper() == "SERVICE_CHARGE_DETAIL")
                return true;
            return false;
        }
    }
}
