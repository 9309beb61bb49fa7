/*
 * Builds the text of a card payment voucher or a room charge slip into a print job, using the
 * formatting helpers of the base class. CreatePrintJob checks the check's DoNotPostTtl flag and,
 * if asked, the printer list, then stores the voucher type and copy count before
 * FormatForPrimaryAndBackupPrinters runs, because the FormatData override reads both. FormatData
 * picks the layout. A standard voucher gets a header, a body, a trailer and optionally a second
 * copy. Every other type gets a header and either room or core lines, with no trailer.
 * mSecondVoucher is state shared between copies: it drives the partial cut, trailer suppression
 * and second-copy external lines.
 */
using Elmetor.LES.EGateway;
using Elmetor.Ops;
using Elmetor.Payment;
using Elmetor.PosCore.Common;
using Elmetor.PosCore.Common.Classes;
using Elmetor.PosCore.DataStore.DbRecords;
using Elmetor.Printing;
using System;
using System.Linq;
using EPrintingIds = Elmetor.Ops.PosCoreText.EPrintingIds;

namespace Elmetor.PosCore.Printing
{
    public class PrintVoucher : PrintCommon
    {
        // Fields
		protected IVoucherData mData;
		/// <summary>
		/// True while the second copy of a standard voucher is being formatted; set by
		/// FormatStandardVouchers and cleared only by PrintExternalVoucherData.
		/// </summary>
		protected bool mSecondVoucher;
		/// <summary>
		/// When true and the tip is nonzero, PrintAuthAmount adds tip and total-with-tip lines.
		/// </summary>
		protected bool mPrintTipLine;
		protected bool mReprint;
        /// <summary>
        /// Stays Standard until CreatePrintJob overwrites it.
        /// </summary>
        private VoucherType mVoucherType = VoucherType.Standard;
		private bool mTwoCopies;

		#region Construction
		/// <summary>
		/// The voucher type and copy count are not taken here; CreatePrintJob supplies them.
		/// </summary>
		public PrintVoucher(PrintDefinitions defs, IVoucherData data, bool printTipLine, bool reprint) 
			: base(defs, defs.LangId)
		{
			this.mData = data;
			this.mPrintTipLine = printTipLine;
			this.mReprint = reprint;
		}
		#endregion

        /// <summary>
        /// job is left null when the check has DoNotPostTtl set, or when printerRequired is true
        /// and no printers could be added, so callers must test for null.
        /// </summary>
        internal void CreatePrintJob(VoucherType voucherType, out PrintJob job, bool printerRequired = false, bool twoCopies = false )
        {
            job = null;
            if( this.mDefs.Check.DoNotPostTtl )
            {
                return;
            }

            // GetPrinters runs only when printerRequired is true; otherwise whatever printer list
            // mPrintJob already holds is used.
            if (printerRequired && !GetPrinters( ))
            {
                return;
            }

			// These must be set before formatting, because FormatData and FormatStandardVouchers
			// read them.
			this.mVoucherType = voucherType;
			this.mTwoCopies = twoCopies;
			this.FormatForPrimaryAndBackupPrinters(out job);
        }

        // Methods
        #region Data
		protected override void FormatData()
		{
			//Regular customer copy
			if (this.mVoucherType == VoucherType.Standard)
			{
				// The return skips the shared non-standard layout below, so standard vouchers
				// alone get a trailer and a possible second copy.
				this.FormatStandardVouchers();
				return;
			}

			//Either debit bank copy/customer copy, no trailer and numerous devlines
			//Or room charge slip

			this.FormatHeader();

			this.AddBlankLines(1);

			// RoomCharge gets the room layout and every other non-standard type gets the core card
			// lines; twoCopies has no effect on these paths.
			if (this.mVoucherType == VoucherType.RoomCharge)
			{
				this.FormatRoomChargeVoucher();
			}
			else
			{
				this.FormatVoucherCoreData();
			}

			this.AddBlankLines(1);

			this.mPrintJob.BPageCut = true;
		}

		private void FormatStandardVouchers()
		{
			// With twoCopies the same job receives header, body, trailer, a partial cut, then the
			// second header, body and trailer.
			this.FormatStandardVoucher();

			if (this.mTwoCopies)
			{
				this.mSecondVoucher = true;
				this.FormatStandardVoucher();
			}
		}

		private void FormatStandardVoucher()
		{
			if (this.mSecondVoucher)
			{
				// The partial cut separates the two copies inside one job.
				this.AddPartialCut();
			}

			this.FormatHeader();

			this.AddBlankLines(1);

			// External voucher data replaces the core card lines entirely rather than adding to
			// them.
			if (this.mData.HasExternalVoucherData)
			{
				this.PrintExternalVoucherData();
			}
			else
			{
				this.FormatVoucherCoreData();
			}

			this.AddBlankLines(1);

			this.FormatTrailer();

			// BPageCut is a flag, so setting it once per copy still yields one flag on the job.
			this.mPrintJob.BPageCut = true;
		}

	    private void FormatHeader()
	    {
            this.FormatDescriptors(this.mDefs.RvcDesc.CreditCardHeader, false);

		    if (this.mReprint)
		    {
			    this.AddCenteredLine(EPrintingIds.pidReprint);
		    }

		    // The timestamp line comes from mData.TimeStamp, passed through the formatter's
		    // DateAndTimeUtc.
		    this.AddCenteredLineSW(this.mFormatter.DateAndTimeUtc(this.mData.TimeStamp, false));
	    }

		private void FormatTrailer()
		{
			// The trailer is dropped only when the RVC parameter No2ndVoucherTrlr is set and
			// mSecondVoucher is still true when this runs.
			if ((this.mSecondVoucher) && (this.mDefs.RvcParm.Credit.No2ndVoucherTrlr))
			{	//No trailer on second voucher
				return;
			}

			this.FormatDescriptors(this.mDefs.RvcDesc.CreditCardTrailer, false);
		}

		/// <summary>
		/// The call order here is the printed order: training banner, check and staff lines, card
		/// details, driver data, service code, name, then the amounts after a blank line.
		/// </summary>
		private void FormatVoucherCoreData()
		{
			PrintTrainingLines();

			PrintCheckNumber();
			PrintTableNumber();
			PrintServerName();

			PrintCardType();
			PrintAccountNumber();
			PrintAuthCode();
			PrintIssueNumber();
			PrintStartDate();

			PrintDriverData();
            Print3cSvcCode();

			PrintCustomerName();

			this.AddBlankLines(1);

			PrintAuthAmount();
            PrintCardBalance();
        }

		private void PrintRoomInfo()
		{
			// The masked card number field is printed under the sub-number label on room charge
			// slips.
			FormatVoucherLine(EPrintingIds.pidSubNo, mData.MaskedCardNumber);
			FormatVoucherLine(EPrintingIds.pidLastName, mData.CustomerLastName);
		}
		
		private void FormatRoomChargeVoucher()
		{
			PrintTrainingLines();

            PrintCheckNumber();
            PrintTableNumber();
            PrintServerName();

			PrintRoomInfo();

            AddBlankLines(1);

            PrintAuthAmount();
		}

		private void PrintAuthAmount()
		{
			//print auth amount
			this.AddNameAndCurrencyTotalDW(EPrintingIds.pidTotal, this.mData.AuthAmount);

			// For example, an auth amount of 50.00 with a 7.50 tip prints Total 50.00, Tip 7.50
			// and Total with tip 57.50; a zero tip prints only the total.
			if ((this.mData.ChargeTip != 0) && (this.mPrintTipLine))
			{
				this.AddNameAndCurrencyTotalDW(EPrintingIds.pidTipAmt, this.mData.ChargeTip);
				this.AddNameAndCurrencyTotalDW(EPrintingIds.pidTotalWithTip, this.mData.AuthAmount + this.mData.ChargeTip);
			}
		}

        private void PrintDriverData()
        {
            // A null DriverData prints nothing, even when FullDriverData is configured.
            if (this.mData.DriverData == null)
            {
                return;
            }

			// In full mode each non-blank line is printed raw with no label and blank lines are
			// skipped; otherwise only the first entry is printed, under the driver sequence label,
			// if it is not blank.
			if (this.mDefs.RvcParm.Credit.FullDriverData && (this.mData.DriverData != null))
			{
				foreach (string s in this.mData.DriverData)
				{
					if (!StringUtils.IsBlank(s))
					{
						this.AddLine(s);
					}
				}
			}
			else if ((this.mData.DriverData.Count > 0) && (!StringUtils.IsBlank(this.mData.DriverData[0])))
			{
				FormatVoucherLine(EPrintingIds.pidDrvSeq, mData.DriverData[0]);
			}
		}

        /// <summary>
        /// Unlike PrintDriverData, a blank entry here becomes a blank line instead of being
        /// skipped, so the vertical layout of supplied lines is kept.
        /// </summary>
        private void AddVoucherLine(string s)
        {
            if (StringUtils.IsBlank(s))
            {
                AddBlankLines(1);
                return;
            }

            AddLine(s);
        }

        private void PrintExternalVoucherData()
        {
            // Even the second copy needs DriverData to be non-null; otherwise the body of the
            // voucher is empty.
            if (this.mData.DriverData == null)
            {
                return;
            }

            if (this.mSecondVoucher)
            {
                // The second copy prints ExternalVoucherSecondCopy only when mData is a
                // PaymentVoucherData with entries; otherwise its body is empty.
                var data = this.mData as PaymentVoucherData;
                if (data != null && data.ExternalVoucherSecondCopy.Any())
                {
                    data.ExternalVoucherSecondCopy.ForEach(AddVoucherLine);
                }

                // The flag is cleared here, so FormatTrailer, which runs afterwards for this copy,
                // sees false.
                this.mSecondVoucher = false;
                return;
            }

            mData.DriverData.ForEach(AddVoucherLine);
        }

        private void Print3cSvcCode()
        {
			if (this.mDefs.RvcParm.Credit._3cSvcCodeOnVoucher)
            {
				FormatVoucherLine(EPrintingIds.pidSvcCode, mData.SvcCode);
            }
        }

		/// <summary>
		/// If both names are blank, nothing prints. If one is blank, the other prints alone under
		/// the last-name label. If neither is blank, "first last" prints after that label.
		/// </summary>
		private void PrintCustomerName()
		{
			var firstNameIsBlank = StringUtils.IsBlank(mData.CustomerFirstName);
            var lastNameIsBlank = StringUtils.IsBlank(mData.CustomerLastName);

			if (firstNameIsBlank && lastNameIsBlank)
			{
				return;
			}

			if (firstNameIsBlank)
			{
				FormatVoucherLine(EPrintingIds.pidLastName, mData.CustomerLastName);
				return;
			}

			if (lastNameIsBlank)
			{
				FormatVoucherLine(EPrintingIds.pidLastName, mData.CustomerFirstName);
				return;
			}

			// The label goes into mPrintStr first, and AddVoucherData then takes the joined name.
			mPrintStr.Clear();
			mPrintStr.Add(GetPrintingText(EPrintingIds.pidLastName));
            AddVoucherData(mData.CustomerFirstName + " " + mData.CustomerLastName);	
		}

		private void PrintAuthCode()
		{
			string s = mData.AuthCode;
			// A manual authorization is marked by appending two spaces and an asterisk, so
			// "123456" prints as "123456  *".
			if (this.mData.ManualAuth)
			{
				s += "  *";
			}
			FormatVoucherLine(EPrintingIds.pidAuthCode, s);
		}

		private void PrintStartDate()
		{
			if (!StringUtil.IsBlank(this.mData.StartDate))
			{
				string strEntry = null;
				// Values longer than two characters get a slash after the second, so "0921" prints
				// as "09/21"; shorter values print unchanged.
				if (this.mData.StartDate.Length > 2)
				{
					strEntry = string.Format("{0}/{1}",this.mData.StartDate.Substring(0,2),this.mData.StartDate.Substring(2));
				}
				else
				{
					strEntry = this.mData.StartDate;
				}
				FormatVoucherLine(EPrintingIds.pidStartDate, strEntry);
			}
		}

		private void PrintIssueNumber()
		{
			if (!StringUtil.IsBlank(this.mData.IssueNumber))
			{
				FormatVoucherLine(EPrintingIds.pidIssueNum, this.mData.IssueNumber);
			}
		}

		private void PrintAccountNumber()
		{
			string s = this.mData.MaskedCardNumber;
			// A manually entered card gets a trailing asterisk after the masked number.
			if ((this.mData.ManualEntry))
			{
				s += "*";
			}
			
			FormatVoucherLine(EPrintingIds.pidCardNum, s);
		}

		private void PrintServerName()
		{
            string s = mFormatter.EmplNumCheckName(this.mDefs.Employee);
			FormatVoucherLine(EPrintingIds.pidEmplNum, s);
		}

        private void PrintTrainingLines()
        {
            // In training mode three upper-cased centered lines are printed, with the
            // pidTrainingFirst text above and below the training mode text.
            if (mDefs.Check.Training)
            {
                this.AddCenteredLine(GetPrintingText(EPrintingIds.pidTrainingFirst).ToUpper());
                this.AddCenteredLineDW(GetPrintingText(EPrintingIds.pidTrainingMode).ToUpper());
                this.AddCenteredLine(GetPrintingText(EPrintingIds.pidTrainingFirst).ToUpper());
            }
        }

        private void PrintCheckNumber()
        {
            this.FormatVoucherLine(EPrintingIds.pidChkNum, GetCheckNumber(mDefs.AltCheckNumber));
        }

		private void PrintTableNumber()
		{
			string strTableName = GetTableName();
			if( !StringUtil.IsBlank( strTableName ) )
			{
                FormatVoucherLine(EPrintingIds.pidTableNum, strTableName);
			}
		}

        private void PrintCardType()
		{
            FormatVoucherLine( EPrintingIds.pidCardType, mData.CardName );
		}

        /// <summary>
        /// Prints the card balance(if card balance data exists) for the given transaction.  This is only valid for UDC, Accel,
        /// and possibly other such systems, and not for normal credit card transactions.
        /// </summary>
		private void PrintCardBalance()
		{
			// The balance prints only when the RVC parameter PrintCardBalance and the data's
			// CardBalance flag are both true.
			if( this.mDefs.RvcParm.Credit.PrintCardBalance && this.mData.CardBalance)
			{
                AddNameAndCurrencyTotalDW(EPrintingIds.pidCardBalance, this.mData.Balance);
			}
		}

		private bool GetPrinters()
		{
			// The job's existing printer list is discarded before the configured voucher and
			// backup printers are read.
			mPrintJob.Printers.Clear( );

			DbPrinter pPrimary = this.mDefs.DS.ReadPrinterByID(this.mDefs.Workstation.Printers.VoucherPrinterId());
			DbPrinter pBackup = this.mDefs.DS.ReadPrinterByID(this.mDefs.Workstation.Printers.BackupPrinterId());

			// The result of AddPrinters decides whether CreatePrintJob continues when a printer is
			// required.
			return ( AddPrinters( pPrimary, pBackup ) );

		}
        #endregion
    }
}
