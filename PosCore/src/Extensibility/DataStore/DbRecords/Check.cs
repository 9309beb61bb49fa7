/*
 * Check holds one row of the CHECKS table as public fields. Read fills those fields by copying
 * each column from a raw CHECKS record. It wraps the key columns in DbKey types and the status
 * column in Bits, and assigns every other value as it is. ReferencesFile tells a caller whether a
 * table name, ignoring case, names CHECKS. The small list classes at the end are empty subclasses
 * of List<T> that give each kind of detail collection its own type. The three lists that Check
 * carries start empty, and Read leaves them untouched.
 */
using System;
using System.Collections.Generic;
using Elmetor.PosCore.Extensibility.DataStore.RawRecords;

namespace Elmetor.PosCore.Extensibility.DataStore.DbRecords
{
    //
    // Table: CHECKS
    //
    public class Check : DbRecordBase
    {
        /// <summary>
        /// Key fields start as default-constructed DbKey objects, so a Check that has not been read
        /// yet still has non-null keys. Read swaps in new instances rather than updating these
        /// ones.
        /// </summary>
        public DbKey.CheckID CheckID = new DbKey.CheckID();
        public DbKey.RevCtrID RevCtrID = new DbKey.RevCtrID();
        public int CheckNumber;
        public string Guid;
        public int Covers;
        public int DiningTableID;
        public long EmployeeID;
        public int CashierID;
        public int WorkstationID;
        public int AutofireWorkstationID;
        /// <summary>
        /// Read copies the DateTime columns unchanged and does no time-zone conversion. Fields with
        /// a Utc suffix are only as UTC as the raw record makes them.
        /// </summary>
        public DateTime CheckOpen;
        public DateTime TableOpen;
        public DateTime CheckClose;
        public DateTime FirstPrint;
        public DateTime Fire;
        public int AutofireRevCtrID;
        public int AutofireTendMedID;
        public string AutofirePrinterMask;
        public int AddedToRevCtrID;
        public int SplitFromRevCtrID;
        public int AddedToCheckNum;
        public int SplitFromCheckNum;
        public int ReopenedFromCheckNum;
        public int ReopenedToCheckNum;
        /// <summary>
        /// Status is a Bits object built from the raw status column. Read replaces it with a fresh
        /// instance on each call.
        /// </summary>
        public Bits Status;
        public string ClosedSeat;
        public string PrintedSeat;
        public int ServingPeriodID;
        public string ServingPeriodTaxMask;
        public int GroupNum;
        public DbKey.OrdTypeID OrdTypeID = new DbKey.OrdTypeID();
        public int AddedIn;
        public int SplitOut;
        public int LineFind;
        public int PageNumber;
        public int PrintCount;
        public string AlternateID;
        /// <summary>
        /// The monetary columns are decimal and are copied exactly as the raw record holds them.
        /// Read does not recompute or check any total against the others.
        /// </summary>
        public decimal SubTotal;
        public decimal Tax;
        public decimal AutoGratuity;
        public decimal Other;
        public decimal Payment;
        public decimal Due;
        public decimal Deposit;
        public decimal MaxTotal;
        public int LastWorkstationID;
        public int LangID;
        public byte CloseStatus;
        public short UserCustomData;
        public DateTime CheckPostingTime;
        public short Version;
        public string KdsOrderID;
        public int BarcodeEditCount;
        public int GiftReceiptCount;
        public decimal TaxByCheck;
        public decimal TaxCollected;
        public Int16 RoundNumber;
        public String RoundGuid;
        public int PostingServingPeriodID;
        public String ReopenedToCheckGuid;
        public String ReopenedFromCheckGuid;
        public String AddedToCheckGuid;
        public String SplitFromCheckGuid;
        public decimal PendingAutoDiscount;
        /// <summary>
        /// Only this employee reference is wrapped as a DbKey.EmployeeID. EmployeeID,
        /// LastEmployeeID and DeliveryEmployeeID stay plain 64-bit numbers, so code comparing them
        /// must handle both forms.
        /// </summary>
        public DbKey.EmployeeID TransferToEmployeeID = new DbKey.EmployeeID();
        public Int64 LastEmployeeID;
        public Int32 DetailCount;
        /// <summary>
        /// Read takes this array from the raw record without copying it itself, and the array may
        /// be null if the raw record holds none.
        /// </summary>
        public byte[] CheckDetailData;
        public short PrintedRoundNumber;
        public decimal ItemInclusiveTax;
        public int TeamID;
        public DateTime PickupTime;
        public Int64 GroupEventDefDtlID;
        public int OrdStatusId;
        public int OrderMethodObjNum;
        public byte IntendedPaymentMethod;
        public DateTime RequestedPickupDateTimeUtc;
        public DateTime QuotedPickupDateTimeUtc;
        public DateTime ActualPickupDateTimeUtc;
        public int PickupQuoteTime;
        public byte PickupQuoteType;
        public DateTime RequestedDeliveryDateTimeUtc;
        public DateTime QuotedDeliveryDateTimeUtc;
        public DateTime ActualDeliveryDateTimeUtc;
        public int DeliveryQuoteTime;
        public byte DeliveryQuoteType;
        public DateTime PickupPersonArrivalDateTimeUtc;
        public DateTime OrderConfirmedDateTimeUtc;
        public long DeliveryEmployeeID;
        // Wrapper Classes
        public DbTextDetailList CheckInformation = new DbTextDetailList();
        public DbTeamDetailList TeamInformation = new DbTeamDetailList();
        public DbGuestInformationDetailList GuestInformation = new DbGuestInformationDetailList();

        /// <summary>
        /// Copies the raw record into this object one field at a time. rawRecord must not be null,
        /// or the first access throws NullReferenceException. Each assignment is independent of the
        /// others, so their order does not matter. A new column needs both a field above and a
        /// matching line here, or it silently keeps its default value.
        /// </summary>
        internal void Read(DataStoreClient ds, CHECKS rawRecord)
        {
            // Key columns are passed to new DbKey constructors instead of being assigned directly,
            // because the fields hold wrapper types rather than the raw values.
            this.CheckID = new DbKey.CheckID(rawRecord.CheckID);
            this.RevCtrID = new DbKey.RevCtrID(rawRecord.RevCtrID);
            this.CheckNumber = rawRecord.CheckNumber;
            this.Guid = rawRecord.Guid;
            this.Covers = rawRecord.Covers;
            this.DiningTableID = rawRecord.DiningTableID;
            this.EmployeeID = rawRecord.EmployeeID;
            this.CashierID = rawRecord.CashierID;
            this.WorkstationID = rawRecord.WorkstationID;
            this.AutofireWorkstationID = rawRecord.AutofireWorkstationID;
            this.CheckOpen = rawRecord.CheckOpen;
            this.TableOpen = rawRecord.TableOpen;
            this.CheckClose = rawRecord.CheckClose;
            this.FirstPrint = rawRecord.FirstPrint;
            this.Fire = rawRecord.Fire;
            this.AutofireRevCtrID = rawRecord.AutofireRevCtrID;
            this.AutofireTendMedID = rawRecord.AutofireTendMedID;
            this.AutofirePrinterMask = rawRecord.AutofirePrinterMask;
            this.AddedToRevCtrID = rawRecord.AddedToRevCtrID;
            this.SplitFromRevCtrID = rawRecord.SplitFromRevCtrID;
            this.AddedToCheckNum = rawRecord.AddedToCheckNum;
            this.SplitFromCheckNum = rawRecord.SplitFromCheckNum;
            this.ReopenedFromCheckNum = rawRecord.ReopenedFromCheckNum;
            this.ReopenedToCheckNum = rawRecord.ReopenedToCheckNum;
            // The raw status value goes through the Bits constructor, so Status is rebuilt on
            // every read rather than patched.
            this.Status = new Bits(rawRecord.Status);
            this.ClosedSeat = rawRecord.ClosedSeat;
            this.PrintedSeat = rawRecord.PrintedSeat;
            this.ServingPeriodID = rawRecord.ServingPeriodID;
            this.ServingPeriodTaxMask = rawRecord.ServingPeriodTaxMask;
            this.GroupNum = rawRecord.GroupNum;
            this.OrdTypeID = new DbKey.OrdTypeID(rawRecord.OrdTypeID);
            this.AddedIn = rawRecord.AddedIn;
            this.SplitOut = rawRecord.SplitOut;
            this.LineFind = rawRecord.LineFind;
            this.PageNumber = rawRecord.PageNumber;
            this.PrintCount = rawRecord.PrintCount;
            this.AlternateID = rawRecord.AlternateID;
            this.SubTotal = rawRecord.SubTotal;
            this.Tax = rawRecord.Tax;
            this.AutoGratuity = rawRecord.AutoGratuity;
            this.Other = rawRecord.Other;
            this.Payment = rawRecord.Payment;
            this.Due = rawRecord.Due;
            this.Deposit = rawRecord.Deposit;
            this.MaxTotal = rawRecord.MaxTotal;
            this.LastWorkstationID = rawRecord.LastWorkstationID;
            this.LangID = rawRecord.LangID;
            this.CloseStatus = rawRecord.CloseStatus;
            this.UserCustomData = rawRecord.UserCustomData;
            this.CheckPostingTime = rawRecord.CheckPostingTime;
            this.Version = rawRecord.Version;
            this.KdsOrderID = rawRecord.KdsOrderID;
            this.BarcodeEditCount = rawRecord.BarcodeEditCount;
            this.GiftReceiptCount = rawRecord.GiftReceiptCount;
            this.TaxByCheck = rawRecord.TaxByCheck;
            this.TaxCollected = rawRecord.TaxCollected;
            this.RoundNumber = rawRecord.RoundNumber;
            this.RoundGuid = rawRecord.RoundGuid;
            this.PostingServingPeriodID = rawRecord.PostingServingPeriodID;
            this.ReopenedToCheckGuid = rawRecord.ReopenedToCheckGuid;
            this.ReopenedFromCheckGuid = rawRecord.ReopenedFromCheckGuid;
            this.AddedToCheckGuid = rawRecord.AddedToCheckGuid;
            this.SplitFromCheckGuid = rawRecord.SplitFromCheckGuid;
            this.PendingAutoDiscount = rawRecord.PendingAutoDiscount;
            // This is wrapped the same way as the other keys, so a second Read replaces any
            // earlier TransferToEmployeeID object.
            this.TransferToEmployeeID = new DbKey.EmployeeID(rawRecord.TransferToEmployeeID);
            this.LastEmployeeID = rawRecord.LastEmployeeID;
            this.DetailCount = rawRecord.DetailCount;
            this.CheckDetailData = rawRecord.CheckDetailData;
            this.PrintedRoundNumber = rawRecord.PrintedRoundNumber;
            this.ItemInclusiveTax = rawRecord.ItemInclusiveTax;
            this.TeamID = rawRecord.TeamID;
            this.PickupTime = rawRecord.PickupTime;
            this.GroupEventDefDtlID = rawRecord.GroupEventDefDtlID;
            this.OrdStatusId = rawRecord.OrdStatusId;
            this.OrderMethodObjNum = rawRecord.OrderMethodObjNum;
            this.IntendedPaymentMethod = rawRecord.IntendedPaymentMethod;
            this.RequestedPickupDateTimeUtc = rawRecord.RequestedPickupDateTimeUtc;
            this.QuotedPickupDateTimeUtc = rawRecord.QuotedPickupDateTimeUtc;
            this.ActualPickupDateTimeUtc = rawRecord.ActualPickupDateTimeUtc;
            this.PickupQuoteTime = rawRecord.PickupQuoteTime;
            this.PickupQuoteType = rawRecord.PickupQuoteType;
            this.RequestedDeliveryDateTimeUtc = rawRecord.RequestedDeliveryDateTimeUtc;
            this.QuotedDeliveryDateTimeUtc = rawRecord.QuotedDeliveryDateTimeUtc;
            this.ActualDeliveryDateTimeUtc = rawRecord.ActualDeliveryDateTimeUtc;
            this.DeliveryQuoteTime = rawRecord.DeliveryQuoteTime;
            this.DeliveryQuoteType = rawRecord.DeliveryQuoteType;
            this.PickupPersonArrivalDateTimeUtc = rawRecord.PickupPersonArrivalDateTimeUtc;
            this.OrderConfirmedDateTimeUtc = rawRecord.OrderConfirmedDateTimeUtc;
            this.DeliveryEmployeeID = rawRecord.DeliveryEmployeeID;
        }

        /// <summary>
        /// Upper-cases args and compares it with CHECKS. For example, "checks" and "Checks" both
        /// become CHECKS and return true, while "CHECK" returns false. A null args throws
        /// NullReferenceException from ToUpper.
        /// </summary>
        public static bool ReferencesFile(string args)
        {
            if (args.ToUpper() == "CHECKS")
            {
                return true;
            }
            return (false);

        }
    }  // class Check

    //
    // Wrapper Class:
    //      DbTextDetailList
    //
    public class DbTextDetailList : List<DbTextDetail>
    {
    }

    //
    // Wrapper Class:
    //      DbTeamDetailList
    //
    public class DbTeamDetailList : List<DbTeamDetail>
    {
    }

    //
    // Wrapper Class:
    //      DbGuestInformationDetailList
    //
    public class DbGuestInformationDetailList : List<DbGuestInformationDetail>
    {
    }


    //
    // Wrapper Class:
    //      DbReferenceEntryList
    //
    public class DbReferenceEntryList : List<DbSecureDetail>
    {
    }

    //
    // Wrapper Class:
    //      DbCondimentList
    //
    public class DbCondimentList : List<DbMenuItemDetail>
    {
    }

}
