/*
 * Abstract base for ECM transaction slips: subclasses supply the transaction and submitted-by
 * label ids and the body, and this class builds the job and the shared header and footer.
 * CreatePrintJob needs validation printers to be found; otherwise job stays null. FormatData
 * writes the header, body and footer in that order, and only afterwards sets the partial cut and
 * the description from the transaction label. The label properties are virtual, so a subclass can
 * swap any header caption.
 */
using System;
using EMC.Data.Constants;
using Elmetor.PosCore.DataStore.DbRecords;
using static Elmetor.PosCore.Extensibility.Printing.PosPrinterData;
using Elmetor.PosCore.Print;
using Elmetor.PosCore.Text;

namespace Elmetor.PosCore.Printing
{
	internal abstract class ECMPrintCommon : PrintCommon
	{
		protected ECMHeaderData mHeaderData;

		/// <summary>
		/// Subclasses return the localized text ids for the slip title and for the submitted-by
		/// caption.
		/// </summary>
		protected abstract Enum mTransactionType { get; }
		protected abstract Enum mSubmittedBy { get; }

		internal Enum TransactionType { get { return mTransactionType; } }
		internal virtual Enum Printed { get { return PosCoreText.EPrintingIds.REPORT_PRINTED_ON_LBL; } }
		internal Enum SubmittedBy { get { return mSubmittedBy; } }
		internal virtual Enum Reference { get { return PosCoreText.EPrintingIds.REFERENCE_LBL; } }
		internal virtual Enum Receptacle { get { return PosCoreText.EPrintingIds.VERIFY_RVC_LBL; } }
		internal virtual Enum SessionID { get { return PosCoreText.EPrintingIds.SESSION_ID_LBL; } }
		internal virtual Enum ChangeOrderID { get { return PosCoreText.EPrintingIds.CHANGE_ORDER_ID_LBL; } }
		internal virtual Enum ClassName { get { return PosCoreText.EPrintingIds.ClassName; } }
		internal ECMHeaderData HeaderData { get { return mHeaderData; } }
		protected abstract void FormatBody();

		internal ECMPrintCommon(PrintDefinitions defs, ECMHeaderData headerData) :
			base(defs, defs.LangId)
		{
			this.mHeaderData = headerData;
		}

		internal void CreatePrintJob(out PrintJob job)
		{
			job = null;

			if (!GetValidationPrinters())
			{
				return;
			}

			FormatForPrimaryAndBackupPrinters(out job);
		}

		protected override void FormatData()
		{
			FormatHeader();
			FormatBody();
			FormatFooter();
			// Description is set after formatting, so the header takes its title from
			// TransactionType directly rather than from Description.
			mPrintJob.BPartialPageCut = true;
			mPrintJob.Description = GetPrintingText(TransactionType);
		}

		protected virtual void FormatFooter()
		{
			AddBlankLines(3);
		}

		protected virtual void FormatHeader()
		{
			AddBackupPrinterLines();

			AddHeaderCommon();

			AddHeaderDetails();

			AddBlankLines(1);
		}

		protected virtual void AddHeaderCommon()
		{
			AddCenteredLine(GetPrintingText(TransactionType));

			AddBlankLines(1);

			AddPropertyName();

			var headerData = HeaderData;
			// The print time uses ToString with the current thread culture.
			AddCenteredLine(headerData.LocalPrintTime.ToString());
		}

		/// <summary>
		/// Each detail line is skipped when its value is null, empty or not above 0, so only
		/// filled-in fields print. They print in this fixed order after a blank, separator, blank
		/// block.
		/// </summary>
		protected virtual void AddHeaderDetails()
		{
			AddHeaderSeperator();

			AddEmployeeLastFirst(HeaderData.Employee);

			AddReceptacleName(HeaderData.ReceptacleName);

			AddSessionID(HeaderData.SessionID);

			AddChangeOrderID(HeaderData.ChangeOrderID);

			AddReference(HeaderData.Reference);

			AddClassName(HeaderData.ClassName);
		}

		protected virtual void AddHeaderSeperator()
		{
			AddBlankLines(1);
			AddSeparatorLine();
			AddBlankLines(1);
		}

		protected virtual void AddPrintedDate(DateTime localTime)
		{
			AddLineLeftAndRightJustified(Printed, localTime.ToString());
		}

		protected virtual void AddEmployeeLastFirst(DbEmployee employee)
		{
			if (employee != null)
			{
				AddLineLeftAndRightJustified(SubmittedBy, employee.FullName, false);
			}
		}

		protected virtual void AddSessionID(long sessionID)
		{
			if (sessionID > 0)
			{
				AddLineLeftAndRightJustified(SessionID, sessionID.ToString());
			}
		}

		protected virtual void AddChangeOrderID(long changeOrderID)
		{
			if (changeOrderID > 0)
			{
				AddLineLeftAndRightJustified(ChangeOrderID, changeOrderID.ToString());
			}
		}

		protected virtual void AddClassName(string className)
		{
			if (!string.IsNullOrEmpty(className))
			{
				AddLineLeftAndRightJustified(ClassName, className);
			}
		}

		protected virtual void AddReceptacleName(ITranslatableString receptacleName)
		{
			// The name is translated into the print language; a null name or an empty translation
			// prints nothing.
			if (receptacleName == null) { return; }
			var rvcName = receptacleName.GetString(mDefs.LangId);
			if (!string.IsNullOrEmpty(rvcName))
			{
				AddLineLeftAndRightJustified(Receptacle, rvcName);
			}
		}

		protected virtual void AddReference(string reference)
		{
			if (!string.IsNullOrEmpty(reference))
			{
				// Unlike the other details, the reference uses the multi-line left/right call.
				AddLineLeftAndMultiLineRightJustified(Reference, reference, true);
			}
		}
		
		internal void Add2ColumnHeader(string col1, string col2)
		{
			AddLineLeftAndRightJustified(col1, col2, false);
		}
	}
}
