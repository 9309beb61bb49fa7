/*
 * Represents a service charge line on a check: the constructor builds a DbServiceChargeDetail from
 * a ServiceChargeInfo and its definition, and CopyFrom duplicates a record for voids and other
 * copies. Void handling appears in three places: the constructor derives CurrentRndVoid, CopyFrom
 * records the authorizing employee and flips InclusiveTax, and a StoredValue definition blocks
 * later voids. SetCount keeps Numerator tied to SalesCount when the two were equal. The functions
 * region exposes the definition's flags as single-bit reads of OptionBits, and Create accepts only
 * a raw SERVICE_CHARGE_DETAIL source.
 */
namespace Elmetor.PosCore.DataStore.DbRecords
{
    using System;
    using System.Collections.Generic;
    using System.Diagnostics;

    /// <summary>
    /// The debugger shows the name, total and object number of each service charge record.
    /// </summary>
    [DebuggerDisplay( "Svc Chg Name={Name.ToString()}, Total={Total}, ObjectNum = {ObjectNumber}" )]
    public class DbServiceChargeDetail :  CheckDetailItem
    {
        public DbKey.SvcChgDtlID SvcChgDtlID;
        public DbKey.SvcChgID SvcChgID;
        public long ObjectNumber;
        public decimal Percentage;
        public long AuthVoidEmployeeID;
        public long AuthVoidEmployeeObjectNumber;
        /// <summary>
        /// Sized for 30 flags and replaced by assignment in the constructor and CopyFrom;
        /// AllowProrate reads position 30.
        /// </summary>
        public Bits OptionBits = new Bits( 30 );
        public int PrivilegeLevel;
        public DbKey.VoidReasonID VoidReasonID;
        public long VoidReasonIndex;
        public DbKey.TillDetailID TillDetailID;
        public ServiceChargeItemizers SvcItemizers;
        public decimal PercentTipsPaid;
        public TaxRates Taxes;
        public int TillSessionID;
        public int DrawerNumber;
        /// <summary>
        /// This Property will hold the TipsPaid Tender Media Definition. 
        /// </summary>
        public DbTenderMedia TipsPaidTendMediaDef
        {
            get;
            set;
        }
        /// <summary>
        /// Copied as is by CopyFrom, with no sign change for voids.
        /// </summary>
        public decimal OriginalTotal;
        /// <summary>
        /// Allocations of this charge; CopyFrom makes the copy share the source's list rather than
        /// building a new one.
        /// </summary>
        public List<SrvChgAllocation> ServiceChgAllocations = new List<SrvChgAllocation>();

        public DbServiceChargeDetail(){}
        /// <summary>
        /// This method Creates a DbService ChargeDetail object. 
        /// </summary>
        public DbServiceChargeDetail( ServiceChargeInfo serviceChargeInfo )
        {
            // Void is assigned before CurrentRndVoid is computed, because that computation reads
            // Void together with PrevRnd.
            this.DetailType = DtlType.DtlSvcType;
            this.VoidReasonID = serviceChargeInfo.VoidReason;
            VoidReasonIndex = serviceChargeInfo.VoidReasonIndex;
            Void = serviceChargeInfo.Void;
            CurrentRndVoid = Void && !PrevRnd;
            TillDetailID = serviceChargeInfo.TillId;
            // The taxes come from the info's tax class, and VoidAuthEmplId is cast to long to fit
            // AuthVoidEmployeeID.
            Taxes = serviceChargeInfo.TaxClass.Taxes;
            AuthVoidEmployeeID = (long)serviceChargeInfo.VoidAuthEmplId;
            Percentage = serviceChargeInfo.Percent;
            Total = serviceChargeInfo.Total;
            SalesCount = serviceChargeInfo.Count;
            SvcChgID = serviceChargeInfo.Def.SvcChgID;
            ObjectNumber = serviceChargeInfo.Def.ObjectNumber;
            // A definition that is not open is recorded as preset.
            Preset = !serviceChargeInfo.Def.Open;
            SvcChgID = serviceChargeInfo.Def.SvcChgID;
            PrintOptionBits = serviceChargeInfo.Def.PrintOptionBits;
            OptionBits = serviceChargeInfo.Def.OptionBits;
            SvcItemizers = serviceChargeInfo.Def.SvcItemizers;
            PrivilegeLevel = serviceChargeInfo.Def.PrivilegeGrp;
            Name = serviceChargeInfo.Def.Name;
            TipsPaidTendMediaDef = serviceChargeInfo.TipsPaidTendMediaDef;
            PercentTipsPaid = serviceChargeInfo.Def.PercentTipsPaid;
            TillSessionID = serviceChargeInfo.TillSessionID;
            DrawerNumber = serviceChargeInfo.DrawerNumber;
            //  This is a special case for FSC service charges.  Once the item has been added, do not allow
            //  it to be edited or voided.
            if( StoredValue )
            {
                LiVoidNotAllowed = true;
            }
        }

        /// <summary>
        /// The base class copies the shared fields first, and then the service-charge fields are
        /// read from the source, which is expected to be a DbServiceChargeDetail.
        /// </summary>
        public override void CopyFrom( CheckDetailItem sourceIn, CopyItemParameters copyParams )
        {
            base.CopyFrom( sourceIn, copyParams );

            var source = sourceIn as DbServiceChargeDetail;

            SvcChgID = source.SvcChgID;
            ObjectNumber = source.ObjectNumber;
            Percentage = source.Percentage;
            AuthVoidEmployeeID = source.AuthVoidEmployeeID;
            OptionBits = source.OptionBits;
            PrivilegeLevel = source.PrivilegeLevel;
            VoidReasonID = source.VoidReasonID.Copy();
            VoidReasonIndex = source.VoidReasonIndex;
            TillDetailID = source.TillDetailID.Copy();
            // The itemizers are rebuilt from their bytes, so the copy gets its own
            // ServiceChargeItemizers instance.
            SvcItemizers = new ServiceChargeItemizers( source.SvcItemizers.GetBytes() );
            Taxes = source.Taxes;
            TipsPaidTendMediaDef = source.TipsPaidTendMediaDef;
            PercentTipsPaid = source.PercentTipsPaid;
            TillSessionID = source.TillSessionID;
            InclusiveTax = source.InclusiveTax;
            DrawerNumber = source.DrawerNumber;

            if( copyParams != null )
            {
                // Only a void replaces the authorizing employee id and object number with those in
                // copyParams; a plain negation keeps the source's values.
                if( copyParams.IsVoid )
                {
                    AuthVoidEmployeeID = (long)copyParams.AuthEmplId;
                    AuthVoidEmployeeObjectNumber = copyParams.AuthEmplObjectNumber;
                }

                // A void or a negation flips InclusiveTax, so 0.80 becomes -0.80.
                if( copyParams.IsVoid || copyParams.NegateAmounts )
                {
                    InclusiveTax = -InclusiveTax;
                }
            }
            // Both records now hold the same list, so allocations added through either one are
            // seen by the other.
            this.ServiceChgAllocations = source.ServiceChgAllocations;
            OriginalTotal = source.OriginalTotal;
        }
        /// <summary>
        /// Both the definition id and the object number must be equal for a match.
        /// </summary>
        public bool IsMatch( DbKey.SvcChgID defId, int objectNumber )
        {
            return ( SvcChgID == defId && ObjectNumber == objectNumber );
        }

        /// <summary>
        /// Numerator follows the count only if it equalled SalesCount beforehand; with SalesCount 2
        /// and Numerator 2, Numerator takes whatever SalesCount base.SetCount leaves, but with
        /// Numerator 1 it stays 1.
        /// </summary>
        public override void SetCount( int newCount )
        {
            // The equality must be captured before base.SetCount changes SalesCount.
            var isNumeratorAndSalesCountEqual = SalesCount == Numerator;
            base.SetCount( newCount );
            if( isNumeratorAndSalesCountEqual )
            {
                Numerator = SalesCount;
            }
        }

        /// <summary>
        /// Overriding. Used to check if this type is Voidable. 
        /// </summary>
        public override bool TypeIsVoidable()
        {
            return true;
        }

        /// <summary>
        /// Overriding. Used to check if this Service Charge requires Validation. 
        /// </summary>
        public override bool ValidationRequired
        {
            // Reports whether validation is required by reading bit 6 through ValdReqd.
            get
            {
                return ValdReqd;
            }
        }

        //
        // Return ObjectNumber
        //
        public override long ItemObjectNumber
        {
            get
            {
                return ObjectNumber;
            }
        }

        public override bool SupportsSeats
        {
            get
            {
                return true;
            }
        }

        /// <summary>
        /// True only when the charge's parent is a menu item detail, which makes the charge a fee
        /// on that item.
        /// </summary>
        internal bool IsSvcChgFee
        {
            get
            {
                return ( Parent != null && Parent is DbMenuItemDetail );
            }
        }

        /// <summary>
        /// Overriding. Service charge items are always shareable.
        /// </summary>
        public override bool IsSharable
        {
            // Returns true whatever the ItemShareable option bit holds.
            get
            {
                return true;
            }
        }

        #region functions

        /// <summary>
        /// Each property in this region reads a single OptionBits position given by the number
        /// passed to CheckBit.
        /// </summary>
        public bool Open
        {
            get
            {
                return OptionBits.CheckBit( 1 );
            }
        }

        public bool Amt
        {
            get
            {
                return OptionBits.CheckBit( 2 );
            }
        }

        public bool ChgTip
        {
            get
            {
                return OptionBits.CheckBit( 3 );
            }
        }

        public bool AddToTipSvc
        {
            get
            {
                return OptionBits.CheckBit( 4 );
            }
        }

        public bool RefReqd
        {
            get
            {
                return OptionBits.CheckBit( 5 );
            }
        }

        public bool ValdReqd
        {
            get
            {
                return OptionBits.CheckBit( 6 );
            }
        }

        public bool CrdtCardPosting
        {
            get
            {
                return OptionBits.CheckBit( 7 );
            }
        }

        public bool TaiwanPaidOut
        {
            get
            {
                return OptionBits.CheckBit( 8 );
            }
        }

        public bool ResetItmzr
        {
            get
            {
                return OptionBits.CheckBit( 9 );
            }
        }

        public bool PostToCovers
        {
            get
            {
                return OptionBits.CheckBit( 10 );
            }
        }

        public bool NoAddGrossRcpt
        {
            get
            {
                return OptionBits.CheckBit( 11 );
            }
        }

        public bool ItemShareable
        {
            get
            {
                return OptionBits.CheckBit( 12 );
            }
        }

        public bool CashTips
        {
            get
            {
                return OptionBits.CheckBit( 13 );
            }
        }

        /// <summary>
        /// The constructor reads this flag to set LiVoidNotAllowed, so a stored-value charge cannot
        /// be voided once it is added.
        /// </summary>
        public bool StoredValue
        {
            get
            {
                return OptionBits.CheckBit( 14 );
            }
        }

        public bool MaskAcctNum
        {
            get
            {
                return OptionBits.CheckBit( 15 );
            }
        }

        public bool EncryptRef
        {
            get
            {
                return OptionBits.CheckBit( 16 );
            }
        }

        public bool UseFloor
        {
            get
            {
                return OptionBits.CheckBit( 17 );
            }
        }

        public bool GiftCert
        {
            get
            {
                return OptionBits.CheckBit( 18 );
            }
        }

        public bool Truncate
        {
            get
            {
                return OptionBits.CheckBit( 19 );
            }
        }

        public bool CanadianDebit
        {
            get
            {
                return OptionBits.CheckBit( 20 );
            }
        }

        public bool PosttoTill
        {
            get
            {
                return OptionBits.CheckBit( 21 );
            }
        }

        public bool NonRevenueAddToChecksBegunPaidCount
        {
            get
            {
                return OptionBits.CheckBit( 22 );
            }
        }

        public bool RentalDeposit
        {
            get
            {
                return OptionBits.CheckBit( 23 );
            }
        }

        public bool BanquetTip
        {
            get
            {
                return OptionBits.CheckBit( 26 );
            }
        }

        public bool BanquetFee
        {
            get
            {
                return OptionBits.CheckBit( 27 );
            }
        }

        public bool AffectsCashManagement
        {
            get
            {
                return OptionBits.CheckBit( 28 );
            }
        }

        public bool AllowProrate
        {
            get
            {
                return OptionBits.CheckBit( 30 );
            }
        }

        #endregion functions

        /// <summary>
        /// Upper-casing lets any casing match, so "service_charge_detail" also returns true.
        /// </summary>
        public static bool ReferencesFile( string args )
        {
            return args.ToUpper() == "SERVICE_CHARGE_DETAIL";
        }

        /// <summary>
        /// Returns a new empty record only when the source is a raw SERVICE_CHARGE_DETAIL; the
        /// record's fields are not filled from the source here.
        /// </summary>
        internal static DbServiceChargeDetail Create( DataStoreClient ds, long svcChgDtlID, object source )
        {
            var serviceChargeDetail = new DbServiceChargeDetail();

            if( source is RawRecords.SERVICE_CHARGE_DETAIL )
            {
                return serviceChargeDetail;
            }

            // Any other source, including null because the is test fails for null, ends in a
            // PartNotFound failure.
            throw new DataStoreFailedException( DataStoreStatus.PartNotFound, "SERVICE_CHARGE_DETAIL", RawFileType.SERVICE_CHARGE_DETAIL );
        }
    }
}
