/*
 * Carries one guest check print request and decides, from the operator, the check and the tender
 * media, whether to print and which rounds to include. NeedToPrintGuestCheck fills RoundByRound
 * and the StartRoundNumber to EndRoundNumber range, which the printing code reads. After a
 * successful print, the printing code calls IncrementPrintCountAndSetPageNumberLineNumber, which
 * either records the printed round or resets the check's page, line and round state.
 */
using System;
using System.Collections.Generic;
using Elmetor.PosCore.ServiceComponent.CheckAndSettlementService;
using Elmetor.PosCore.Extensibility.Ops;
using Elmetor.PosCore.DataStore.DbRecords;

namespace Elmetor.PosCore.Printing
{
    //Created to handle Guest Check printing from Tender Media events.
    public class GuestCheckPrintParameters
    {
        public bool MemoCheckPrint { get; set; }
        public bool MemoCheckReprint { get; set; }
        public bool AutofireMemoChitPrint = false;
        public bool AutofireCheckFiredPrint = false;
        public bool AutofireMissedPrint = false;

        public bool PrintKdsGuestCheck { get; set; }
        public static bool PretendPrinterIsASlipPrinter = false;

        internal OpsCustomReceiptEventArgs CustomReceiptEventArgs = null;
        internal List<int> CheckDetailLinks;
        internal bool ForceAsCustomeReceipt;
        internal bool ForceAsGuestCheck;
        internal bool FormatForJournal;

        #region Properties
        private DelegateRaiseEvent _extensibilityEvent;
        public DelegateRaiseEvent ExtensibilityEvent
        {
            get { return _extensibilityEvent; }
            set { _extensibilityEvent = value; }
        }

        private DelegateRaiseSimEvent _simEvent;
        public DelegateRaiseSimEvent SimEvent
        {
            get { return _simEvent; }
            set { _simEvent = value; }
        }

        private DbTenderMedia _DbTenderMediaDef;
        public DbTenderMedia DbTenderMediaDef
        {
            get { return _DbTenderMediaDef; }
            set
            {
                // A null tender media is replaced by an empty DbTenderMedia, so code reading flags
                // such as Prnt2Chks or TendMedType gets an object rather than null.
                if (value != null)
                    _DbTenderMediaDef = value;
                else
                    _DbTenderMediaDef = new DbTenderMedia();
            }
        }

        private int _cashDrawerNumber = 0;
        public int CashDrawerNumber
        {
            get { return _cashDrawerNumber; }
            set { _cashDrawerNumber = value; }
        }


        private IPrintInfo _printInfo = null;
        public IPrintInfo PrintInfo
        {
            get { return _printInfo; }
            set { _printInfo = value; }
        }

        public GuestCheckPrintParameters(IPrintInfo printInfo, 
                                         DbTenderMedia tenderMedia, 
                                         int cashDrawerNumber, 
                                         DelegateRaiseEvent extensibilityEvent, 
                                         DelegateRaiseSimEvent simEvent)
        {
            PrintInfo = printInfo;
            CashDrawerNumber = cashDrawerNumber;
            DbTenderMediaDef = tenderMedia;
            ExtensibilityEvent = extensibilityEvent;
            SimEvent = simEvent;
        }
        #endregion

        public bool Reprint = false;
        public bool RoundByRound = false;
        public int StartRoundNumber = 0;
        public int EndRoundNumber = 0;
        public bool Duplicata = false;
        public bool FormatOnly = false;
        public bool AppendingRoundByRoundLinesOnly = false;
        public PrintJob FormattedJob = null;
        public int AddedToCheckNumber = 0;
        public int AddedFromCheckNumber = 0;

        public bool SplitCheckPrint = false;
        public SplitCheckData[] SplitChecksList = null;

        internal bool NeedToPrintGuestCheck(Elmetor.PosCore.DataStore.DbRecords.DbOperator optr, GuestCheck check, DbTenderMedia tmedDef)
        {
            // Defaults to the whole check, rounds 1 through the current round; the round-by-round
            // branches below narrow this range.
            StartRoundNumber = 1;
            EndRoundNumber   = check.RoundNumber;

            bool printCheck = false;

            // Only the first matching branch applies: autofire memo, autofire check, superuser on
            // demand, special on demand, then regular printing.
            if (check.DoNotPostTtl && check.RvcParmDef.Autofire.PrntAutofireMemoChk)
            {
                RoundByRound = false;
                AutofireMemoChitPrint = true;
                printCheck = true;
            }
            else if (check.WasAutoFireCheck && check.RvcParmDef.Autofire.PrntAutofireGuestChk)
            {
                RoundByRound = false;
                AutofireCheckFiredPrint = true;
                printCheck = true;
            }
            else if (optr.OnDemand)  //Superuser OnDemand printing
            {
                RoundByRound = false;
                printCheck = tmedDef.PrintCheckOnDemand;
            }
            else if (optr.SpecialOnDemand) //Only user privs? onDemand printing
            {
                // Special on-demand operators print the new rounds when the check's PageNumber is
                // 0, or whenever the tender media allows on-demand printing.
                SetRoundByRound(check);

                if (check.PageNumber == 0 || tmedDef.PrintCheckOnDemand)
                    printCheck = true;
            }
            else //regular printing.
            {
                SetRoundByRound(check);

                // Example: PrintedRoundNumber 2 and RoundNumber 5 give rounds 3 to 5. Printing
                // happens when PageNumber is above 0 or the operator is not temporarily on demand.
                if (check.PageNumber > 0 || !optr.TempOnDemand) //print always if not first check pass
                {
                    printCheck = true;
                }
                else if (tmedDef.PrintCheckOnDemand)  //if first on demand pass, always print whole check
                {
                    // Round-by-round stays set, but starting at round 1 makes this first on-demand
                    // pass include every round up to the current one.
                    StartRoundNumber = 1;
                    printCheck = true;
                }
            }


            //on top of that - if printing is allowed - it will be a reprint
            if (tmedDef.AllowReprintCheck && 
                tmedDef.TendMedType.ToString().Equals("TmedSvcTtlType"))
            {
                SetForReprint(check);
                printCheck = true;
            }

            return printCheck;
        }

        private void SetRoundByRound(GuestCheck check)
        {
            // Covers only rounds added since the last recorded print; with PrintedRoundNumber 0
            // the range starts at round 1.
            RoundByRound     = true;
            StartRoundNumber = check.PrintedRoundNumber + 1;
            EndRoundNumber   = check.RoundNumber;
        }

        internal void SetForCustomPrint(OpsCustomReceiptEventArgs args, List<int> checkDetailLinks)
        {
            CustomReceiptEventArgs = args;
            CheckDetailLinks = checkDetailLinks;
        }

        internal void IncrementPrintCountAndSetPageNumberLineNumber(PrintJob job)
        {
            this.PrintInfo.GuestChk.IncrementCheckPrintedCount();

            if (RoundByRound)
            {
                // With split checks the printed round is left unchanged; otherwise the current
                // round is recorded, so the next round-by-round print starts after it.
                if(SplitChecksList == null)
                    this.PrintInfo.GuestChk.PrintedRoundNumber = this.PrintInfo.GuestChk.RoundNumber;
            }
            else
            {
                // A full-check print resets page, line position and printed round to 0, so the
                // next round-by-round print starts again from round 1.
                this.PrintInfo.GuestChk.PageNumber = 0;
                this.PrintInfo.GuestChk.LineFind = 0;
                this.PrintInfo.GuestChk.PrintedRoundNumber = 0;
            }

            if (job.NewQuebecSrmExtensibilityDetail != null)
            {
                // Any Quebec SRM extensibility detail produced while formatting the job is added
                // to the check's extensibility data.
                this.PrintInfo.GuestChk.AddNewExtensibilityData(null, job.NewQuebecSrmExtensibilityDetail);
            }
        }

        internal void SetForReprint(Elmetor.PosCore.DataStore.DbRecords.GuestCheck check)
        {
            // Unlike SetToPrintFullCheck, this leaves RoundByRound as it was and sets Reprint,
            // which GuestCheckPrinting.Print submits once without asking for a print count.
            Reprint = true;
            StartRoundNumber = 1;
            EndRoundNumber = check.RoundNumber;
            check.PageNumber = 0;
            check.LineFind = 0;
        }


        internal void SetToPrintFullCheck(Elmetor.PosCore.DataStore.DbRecords.GuestCheck check)
        {
            check.PageNumber = 0;
            check.LineFind = 0;
            RoundByRound = false;
            StartRoundNumber = 1;
            EndRoundNumber = check.RoundNumber;
        }
    }
}
