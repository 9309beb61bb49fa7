using System.Runtime.CompilerServices;
using System;
using System.Linq;
using Elmetor.PosCore.Text;
using Elmetor.PosCore.Common;
using Elmetor.PosCore.Checks;
using Elmetor.PosCore.DataStore.DbRecords;
using PrintingIds = Elmetor.Ops.PosCoreText.EPrintingIds;

namespace Elmetor.PosCore.Printing
{
	/// <summary>
	/// Prints a chit used to validate check detail items.
	/// Added for feature 83865 but can support any printing a validation chit required.
	/// </summary>
	public class PrintValidationChit : PrintDetail
	{
		private CheckDetailItem mItem;
		private bool mPrinted;

		/// <summary>
		/// Create a print job with definitions
		/// </summary>
		public PrintValidationChit(PrintDefinitions defs) : base(defs, defs.LangId)
		{
		}

		public void CreatePrintJob(CheckDetailItem item, out PrintJob job)
		{
			job = null;

			// When no validation printer is available, no job is built and job stays null.
			if (!GetValidationPrinters())
			{
				return;
			}

			// A specific item prints only if it is flagged for validation. With no item, the whole
			// check is sorted, and an empty result produces no job.
			if (item != null)
			{
				if (!item.ValidationRequired)
				{
					return;
				}
				
				mItem = item;
			}
			else
			{
				SortCheckDetail();

				if (mSortedList.Count <= 0)
				{
					return;
				}
			}

			FormatForPrimaryAndBackupPrinters(out job);
		}

		/// <summary>
		/// Overrides PrintDetail.FormatData
		/// </summary>
		protected override void FormatData()
		{
			// A stored item takes priority, so a later call without an item on the same instance
			// still formats that earlier item.
			if (mItem != null)
			{
				FormatValidationItem();
			}
			else
			{
				FormatDetail();
			}

			mPrintJob.BPartialPageCut = true;
			mPrintJob.Description = GetPrintingText(PrintingIds.VALID_PRINT_JOB_DESCR);
		}


		/// <summary>
		/// Individual validation detail item
		/// </summary>
		private void FormatValidationItem()
		{
			if (mItem is DbTenderMediaDetail)
			{
				FormatMainHeader();
				FormatValidationHeader();

				if (mItem.TipsPaidToEmployee != null)
				{
					AddPaddedLine(mItem.TipsPaidToEmployee.NumPlusCheckName);
				}
							
				var TenderSD = new TenderSortedDetail(mItem as DbTenderMediaDetail, mDefs.BaseCurrencyDp, null, mFormatter.NumFmtInfo);

				TenderSD.FormattedAmount = GetCurrencyString(TenderSD.Amount);
				TenderSD.FormattedCount = mDefs.RvcParm.Format.ShowItemPrice ? TenderSD.Count.ToString() : string.Empty;
				
				mMaxPriceWidth = TenderSD.FormattedAmount.Length;

				FormatTenderMediaLine(TenderSD);

				if (mItem.ReasonString != null)
				{
					AddPaddedLine(mItem.ReasonString);
				}
			}
		}

		/// <summary>
		/// Individual chits of validation detail. Complete header and check
		/// identification needed for each.
		/// </summary>
		private void FormatDetail()
		{
			foreach (SortedDetailBase line in mSortedList)
			{
				// The && binds tighter than ||, so this reads as validation required, or a nonzero
				// return, or a nonzero line void, or, when the revenue center parameter enables
				// it, a void of a service charge or menu item even at zero total.
				if (line.DetailItem.ValidationRequired || line.DetailItem.Total!=0 && line.DetailItem.Return || (line.DetailItem.Total != 0 && line.DetailItem.LineNumVoid) ||(mDefs.RvcParm.Confirm.ValidMiSvcVoids && line.DetailItem.LineNumVoid && (line.DetailItem is DbServiceChargeDetail || line.DetailItem is DbMenuItemDetail)))
				{
					FormatValidation(line);
				}
			}

			// Vouchers come after all validation chits in a second pass, so they print after every
			// chit on the job. One line can produce more than one voucher.
			foreach  (SortedDetailBase line in mSortedList)
			{
				if (line.DetailItem.RequiresTaxExemptValidation())
				{
                    FormatTaxExemptVoucher(line as TenderSortedDetail);
				}

				if (line.DetailItem.IsEmployeeMealDiscount())
				{
					FormatEmployeeMealDiscountVoucher(line as DscSortedDetail);
				}

				if (line.DetailItem.IsEmployeeMealTip())
				{
					FormatEmployeeMealVoucher(line as TenderSortedDetail);
				}
			}
			
		}

		/// <summary>
		/// Format the common main and detail chit
		/// </summary>
		/// <param name="line">the line to format</param>
		private void FormatValidation(SortedDetailBase line)
		{
			AddBackupPrinterLines();

			AddSpaceBetweenChits();

			FormatMainHeader();
			
			FormatCheckIdentification();

			FormatValidationHeader();

			if (!mDefs.RvcParm.Format.ShowItemPrice)
			{
				line.FormattedCount = string.Empty;
			}

			FormatCheckDetailLine(line);

		}

		/// <summary>
		/// Format the tax exempt voucher
		/// </summary>
		/// <param name="line">the line to format</param>
		private void FormatTaxExemptVoucher(TenderSortedDetail line)
		{
			DbTenderMediaDetail detail = line.DetailItem as DbTenderMediaDetail; 
			
			// Without Thai printing, the tax slots checked match the number of exempt-tax bits on
			// the detail. With it, CheckForExemptRates raises this to 6, and the loop below uses
			// that same count.
			int maxTaxRate = detail.ExemptTaxes.Count; 

			bool allExempt = true;
			CheckForExemptRates(detail, ref maxTaxRate, ref allExempt);

			FormatCommonHeader(PrintingIds.VOUCHER);

			if (allExempt)
			{
                FormatVoucherLine(PrintingIds.SALES_TAX, PrintingIds.EXEMPT);
			}
			else
			{
				for(int index = 0; index < maxTaxRate; index ++)
				{
					// Tax bits are 1-based while TaxRate is 0-based, so bit index+1 maps to rate
					// index; for example, bit 1 is TaxRate[0].
					if (detail.ExemptTaxes.CheckBit(index + 1) && mDefs.TaxParameters.Taxes.TaxRate[index].IsExemptable)
					{
                        FormatVoucherLine(PrintingIds.SALES_TAX, mDefs.TaxParameters.Taxes.TaxRate[index].Name);
					}
				}
			}

			foreach (DbReferenceDetail refDetail in detail.ReferenceEntries)
			{
				// Only reference entries whose subtype is 6 are printed as exemption numbers.
				if (refDetail.SubTypeNum == 6)
				{
					FormatVoucherLine(PrintingIds.EXEMPTE_NUMBER, refDetail.Descriptor);
				}
			}

			AddSignatureLine();
		}

		/// <summary>
		/// Format the employee meal discount validation voucher
		/// </summary>
		/// <param name="line">the line to process and format</param>
		private void FormatEmployeeMealDiscountVoucher(DscSortedDetail line)
		{
			// The value is printed as a positive number, so the sign of the discount amount does
			// not appear on the voucher.
			string amount = GetCurrencyString(System.Math.Abs(line.Amount));

			if (line.DetailItem.Void)
			{
				amount = amount + " " + GetPrintingText(PrintingIds.VOID);
			}

			DbDiscountDetail dd = line.DetailItem as DbDiscountDetail;

			DbEmployee employee = mDefs.DS.ReadEmployeeByID(dd.EmployeeMealID);

			FormatCommonHeader(PrintingIds.EMPLOYEE_MEALDISCOUNT);

			FormatVoucherLine(PrintingIds.DESCRIPTION, line.DetailItem.Name);

			if (dd.Amt)
			{
				FormatVoucherLine(PrintingIds.AMOUNT, amount);
			}
			else // PCT
			{
				string percentOff = FormatDiscountPercentage(dd);

				FormatVoucherLine(PrintingIds.DISCOUNT_AMOUNT, percentOff);
			}

            FormatVoucherLine(PrintingIds.MEAL_EMPLOYEE, mFormatter.EmplNumCheckName(employee));

			AddSignatureLine();
		}

		/// <summary>
		/// Format the employee meal tender validation voucher
		/// </summary>
		/// <param name="line">the line to process and format</param>
		private void FormatEmployeeMealVoucher(TenderSortedDetail line)
		{
			string amount = GetCurrencyString(line.Amount);

			// On double-wide output the VOID suffix is left off the amount, because a separate
			// upper-case VOIDED line is printed instead.
			if (!mPrintAttribute.IsDoubleWide && line.DetailItem.Void)
			{
				amount = amount + " " + GetPrintingText(PrintingIds.VOID);
			}

			DbTenderMediaDetail tender = line.DetailItem as DbTenderMediaDetail;

			DbEmployee employee = mDefs.DS.ReadEmployeeByID(tender.MealEmployeeID);

			FormatCommonHeader(PrintingIds.EMPLOYEE_MEAL);

			FormatVoucherLine(PrintingIds.TENDER, line.DetailItem.Name);

			if (mPrintAttribute.IsDoubleWide && line.DetailItem.Void)
			{
				mPrintStr.Clear();
				AddVoucherData(GetPrintingText(PrintingIds.VOIDED).ToUpper());
			}

            FormatVoucherLine(PrintingIds.AMOUNT, amount);

            FormatVoucherLine(PrintingIds.MEAL_EMPLOYEE, mFormatter.EmplNumCheckName(employee));

			AddSignatureLine();
		}

		/// <summary>
		/// Format the employee and workstation header - mini-chit.
		/// </summary>
		private void FormatMainHeader()
		{
            AddLineLeftAndRightJustified(mFormatter.UwsNumName(mDefs.Workstation),
				                     mFormatter.EmplNumLastName(mDefs.Employee), false);

			AddSeparatorLine();
		}

		/// <summary>
		/// Format the validation chit revenue center and date/time
		/// </summary>
		private void FormatValidationHeader()
		{
			AddCenteredLine(mDefs.RvcParm.Name);
			AddCenteredLineSW(mFormatter.DateAndTimeUtc(mDefs.TimeUtc, false));
			AddSeparatorLine();
		}

		/// <summary>
		/// Format the common header for voucher and mealdiscount validation chits
		/// </summary>
		/// <param name="id">the type header to print</param>
		private void FormatCommonHeader(PrintingIds id)
		{
			AddSpaceBetweenChits();

			AddCenteredLine(id);
			AddCenteredLineSW(mFormatter.DateAndTimeUtc(mDefs.TimeUtc, false));
			AddSeparatorLine();
			FormatCommonLines();
		}

		/// <summary>
		/// Format the check ID, employee and revenue center.
		/// </summary>
		private void FormatCommonLines()
		{
			FormatVoucherLine(PrintingIds.CHECK, mDefs.AltCheckNumber.ToString());

            FormatVoucherLine(PrintingIds.EMPLOYEE, mFormatter.EmplNumCheckName(mDefs.Employee));

            FormatVoucherLine(PrintingIds.REVENUE_CENTER, mDefs.RvcParm.Name);
        }

		/// <summary>
		/// Format the disount percentage off and over its limit if applicable
		/// </summary>
		/// <param name="detail">the discount detail to format</param>
		/// <returns>the formatted discount line</returns>
		private string FormatDiscountPercentage(DbDiscountDetail detail)
		{
			// Percentage holds a fraction, so 0.15 is printed as "15% ".
			string percentOff = mFormatter.PercentageOrWeightToString(100 * detail.Percentage) + "% ";

			// The capped-discount wording is used only for limited, non-open discounts whose
			// record can be read. Otherwise the plain percentage is printed.
			if (detail.Limit && !detail.Open)
			{
				DbDiscount d = mDefs.DS.ReadDiscountByID(detail.DscntID);

				if (d != null)
				{
					percentOff = StringUtils.SafeStringFormat(GetPrintingText(PrintingIds.MD_DISCOUNT_TO_LIMIT_REACHED),
						percentOff,
						GetCurrencyString(d.Amount));
				}
			}
			return percentOff;
		}


		/// <summary>
		/// Check tax exempt definitions for tax exempt validation chit
		/// </summary>
		/// <param name="detail">the tender media detail or corresponding tax exempt item</param>
		/// <param name="maxTaxRate">the maximum number of rates to print</param>
		/// <param name="allExempt">flag indicating that all rate taxes are exempt</param>
		private void CheckForExemptRates(DbTenderMediaDetail detail, ref int maxTaxRate, ref bool allExempt)
		{
			if (mDefs.TaxParameters.EnableThaiPrinting)
			{
				maxTaxRate = 6;
			}

			// allExempt becomes false as soon as one exemptable rate is found without its
			// exemption bit set. Rates that are not exemptable are skipped.
			for (int index = 0; index < maxTaxRate; index++)
			{
				if (mDefs.TaxParameters.Taxes.TaxRate[index].IsExemptable &&
					!detail.ExemptTaxes.CheckBit(index + 1))
				{
					allExempt = false;
					break;
				}
			}
		}

		/// <summary>
		/// Check the print status to determine if a space must be added
		/// between validation chits. Add a space if needed and change
		/// the print status.
		/// </summary>
		private void AddSpaceBetweenChits()
		{
			// The first chit gets no cut or spacing. Every later chit is preceded by a partial cut
			// and four blank lines, so the chits can be torn apart.
			if (mPrinted)
			{
				AddPartialCut();
				AddBlankLines(4);
			}

			mPrinted = true;
		}

		/// <summary>
		/// Get sorted and consolidate print items for chit printing.
		/// </summary>
		private void SortCheckDetail()
		{

			CheckDetailSorter sorter = new CheckDetailSorter();

			SortAndConsolidateParameters param = new SortAndConsolidateParameters();
			param.SetForValidation(mDefs.Check.RvcParmDef);

            sorter.Sort(param, mDefs.Check, null, mDefs.BaseCurrencyDp, out mSortedList, numFmtInfo: mFormatter.NumFmtInfo);
		}
	}
}
