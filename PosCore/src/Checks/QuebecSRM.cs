using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Elmetor.PosCore.Printing;
using Elmetor.PosCore.DataStore.DbRecords;
using Elmetor.PosCore.Common;
using Elmetor.PosCore.Common.Classes;

namespace Elmetor.PosCore.Checks
{
  public class QuebecSRM
  {
    //Constants
    private DateTime mPreviousDateTrans = DateTime.MinValue;
    private const string SRM_VERSION = "v02.00";
    private const string DOC_AUTRE_SRM_VERSION = "v01.00";

    // member variables
    private decimal mTransAvTaxes = 0.00M;
    private decimal mTpsTrans = 0.00M;
    private decimal mTvqTrans = 0.00M;
    private decimal mTransApTaxes = 0.00M;
    private decimal mPreviousSubTotal = 0.00M;
    private bool mReprintCheck = false;
    private bool mDuplicata = false;
    private StringBuilder mQuebecSRMRefString = new StringBuilder();
    private static String qchar = Convert.ToString('\"');
    private GuestCheck mGuestCheck = new GuestCheck();
    private PrintDefinitions mDefs = new PrintDefinitions();
    private ListOfQuebecSRMReferences mQuebecSRMRefList = new ListOfQuebecSRMReferences();
    private System.DateTime mPrintTime = System.DateTime.MinValue;

    /// <summary>
    /// Returns the sum of the transactions subtotal
    /// and all taxes.
    /// </summary>
    internal decimal TaxTotal
    {
      get
      {
        return mTransApTaxes;
      }
    }
        
    /// <summary>
    /// Returns the sum of the transactions subtotal
    /// </summary>
    internal decimal Subtotal
    {
      get
      {
        return mTransAvTaxes;
      }
    }

        
    /// <summary>
    /// Returns the sum of the transactions GST.
    /// </summary>
    internal decimal GstTax
    {
      get
      {
        return mTpsTrans;
      }
    }

        
    /// <summary>
    /// Returns the sum of the transactions PST.
    /// </summary>
    internal decimal PstTax
    {
      get
      {
        return mTvqTrans;
      }
    }

    /// <summary>
    /// Static, so the debug values are shared by every instance and keep what the last caller
    /// wrote.
    /// </summary>
    internal static SRM_Print_Results ACTUAL_SRM_DATA = new SRM_Print_Results();

        
    //Default Constructor
    private QuebecSRM()
    {
    }

        
    /// Constructor That Takes PrintDefinition and duplicata flag as parmaters
    /// <param name="printDefs">PrintDefinition object</param>
    /// <param name="duplicata">flag to indicate if print order request is a duplicata</param>
    public QuebecSRM(PrintDefinitions printDefs, bool duplicata)
    {
      mGuestCheck = printDefs.Check;
      mDefs = printDefs;
      mDuplicata = duplicata;
    }

        
    /// InitSRMData
    /// <param name="reprintCheck">check is a reprint or not</param>
    /// <returns>Extensibility detail holding the SRM reference list, or null if there is none</returns>
    internal DbExtensibilityDataDetail InitSRMData(ref bool reprintCheck)
    {
      //Calculate Tax totals
      SetTaxAmounts();

      //Set up SRM Reference numbers (getDuplicata needs to be called before getReimpression)
      DbExtensibilityDataDetail retVal = SetSRMReference();

      // set up the print time
      SetPrintTime();

      reprintCheck = mReprintCheck;

      return retVal;
    }

        
    /// Convert various pieces of the SRM Data struture to a SRM string
    /// to be sent to OPERA
    /// <returns>String Containing all the SRM</returns>
    public override string ToString()
    {
      // The output order is the header with its document attributes, the footer, and the closing
      // string that carries the transaction data, the references and the closing tags.
      StringBuilder srmString = new StringBuilder(GetFiscalHeader());
      srmString.Append(GetFiscalFooter());
      srmString.Append(GetQuebecSRMClosingString());

      return srmString.ToString();
    }

        
    /// Generates the SRM_NonFiscal_Header
    /// <returns>String Containing the non-fiscal version of the SRM header</returns>
    internal static string GetNonFiscalHeader()
    {
      StringBuilder retVal = new StringBuilder("<reqMEV><docAutre noVersionAutre=");
      retVal.Append(qchar);
      retVal.Append(DOC_AUTRE_SRM_VERSION);
      retVal.Append(qchar);
      retVal.Append(@"><![CDATA[");

      return retVal.ToString();
    }

        
    /// Generates the SRM_NonFiscal_Footer
    /// <returns>String Containing the non-fiscal version of the SRM footer</returns>
    internal static string GetNonFiscalFooter()
    {
      return "]]></docAutre></reqMEV>";
    }

        
    /// Generates the SRM_Fiscal_Header
    /// <returns>String Containing the fiscal version of the SRM header</returns>
    internal string GetFiscalHeader()
    {
      StringBuilder retVal = new StringBuilder("<reqMEV><trans noVersionTrans=");
      retVal.Append(qchar);
      retVal.Append(SRM_VERSION);
      retVal.Append(qchar);
      retVal.Append(" ");
      retVal.Append(AddQuotes("etatDoc", GetEtatDoc()));
      retVal.Append(AddQuotes("modeTrans", GetModeTrans()));
      retVal.Append(AddQuotes("duplicata", GetDuplicata()));
      retVal.Append(@"><doc><texte><![CDATA[");

      return retVal.ToString();
    }

        
    /// Generates the SRM_Fiscal_Footer
    /// <returns>String Containing the fiscal version of the SRM footer</returns>
    internal string GetFiscalFooter()
    {
      return "]]></texte></doc><alignement><![CDATA[";
    }

        
    /// Generates a closing string for fiscal data
    /// <returns>String containing the closing string for fiscal data</returns>
    private string GetFiscalClosingFooter()
    {
      return "</trans></reqMEV>";
    }


    /// Generates the SRM Closing String for a Non-Check Data Print
    /// <returns>String Containing the SRM Closing String</returns>
    internal string GetQuebecSRMClosingString()
    {
      StringBuilder retVal = new StringBuilder(GetDonneeTrans());
      // The reference string is filled only by SetSRMReference, so it is empty until InitSRMData
      // has run.
      retVal.Append(mQuebecSRMRefString.ToString());
      retVal.Append(GetFiscalClosingFooter());

      return retVal.ToString();
    }

        
    /// Determine if the Etat Doc is Closed or Not
    /// <returns>
    /// Returns an "I" or Quebec SRM Statuses (I = Incomplete)
    /// </returns>
    internal string GetEtatDoc()
    {
      return "I";
    }

        
    /// Determines if the check falls under Training Mode or not
    /// <returns>
    /// Returns an "O" or "F" corresponding to the sets of Quebec SRM Mode Choices
    /// </returns>
    internal string GetModeTrans()
    {
      string retVal = "O";
      if (mGuestCheck.Training)
      {
        retVal = "F";
      }

      return retVal;
    }

        
    /// <summary>
    /// Determine if this receipt print is a duplicate print request
    /// </summary>
    /// <returns> 
    /// Returns an "N" or "O" to be used as both a Quebec SRM paramerter and as a flag to determine if this print request is a dulicate request
    /// </returns>
    internal string GetDuplicata()
    {
      string retVal = "N";

      if (mDuplicata == true || mGuestCheck.TF_DUPLICATA_QUEBECSRM == true)
      {
        return "O";
      }

      return retVal;
    }

    internal string GetTypeTrans()
    {
      string typeTrans = "ADDI";
      // Paid-in-full and cancelled, reopened or edited checks are sent as RFER; all others as
      // ADDI.
      if (mGuestCheck.PaidInFull || CancelledOrReopenedOrClosedEditCheck)
      {
        typeTrans = "RFER";
      }
      return typeTrans;
    }

    bool CancelledOrReopenedOrClosedEditCheck
    {
      get { return mGuestCheck.TF_REOPENED_CHECK || mGuestCheck.TF_CLSD_CHK_EDIT || mGuestCheck.TF_CANCEL_ORDER; }
    }

    private string GetServeurTrans()
    {
      string CheckEmployeeName = mGuestCheck.CheckEmployee.CheckNameOrFirstNameOrLastName; // only interested if there's an assigned employee
      // Names longer than ten characters are cut to the first ten.
      if (CheckEmployeeName.Length > 10)
      {
        return CheckEmployeeName.Substring(0, 10);
      }
      else
      {
        return CheckEmployeeName;
      }
    }

    private string GetTableTrans()
    {

      // it does not make sense to print the guest check’s table number, since the initial order is placed from the “free tickets” menu for fast transactions
      // re-using the existing TF for this use case
      if (mGuestCheck.FastTransactionIfPayInFull == false)
      {
        if (Common.StringUtils.IsBlank(mGuestCheck.DiningTableName) == false)
        {
          return mGuestCheck.DiningTableName;
        }

        // if the table name on the check is blank, try to read the table name from the database
        if (mGuestCheck.DiningTableID.Valid == true)
        {
          // Reads the table in the check's revenue center, localized in the print-definition
          // language.
          DbDiningTable diningTable = mDefs.DS.ReadDiningTableByID(mGuestCheck.RvcCfg.RevCtrID, mDefs.Check.DiningTableID);

          if (diningTable != null)
          {
            return diningTable.Name.GetText(mDefs.LangId);
          }
        }
      }

      return string.Empty;
    }

    internal string GetPaiementTrans()
    {
      List<int> tenderMediaList = new List<int>();
      foreach (DbTenderMediaDetail tender in mGuestCheck.Detail.GetTenderMediaList())
      {
        // Pay types of zero or less are ignored, and each pay type is counted once, so two cash
        // tenders still count as a single type.
        if (!tenderMediaList.Contains(tender.SRMPayType) && tender.SRMPayType > 0)
        {
          tenderMediaList.Add(tender.SRMPayType);
        }
      }
      return GetTenderTypeAsString(tenderMediaList);
    }

    private string GetTenderTypeAsString(List<int> tenderMediaList)
    {

      //if more than 1 type of tender - if closing a check or if this is a reopen
      if (tenderMediaList.Count > 1 && mGuestCheck.Payment != decimal.Zero &&
        (mGuestCheck.PaidInFull || mGuestCheck.TF_REOPENED_THIS_RND ||
        mGuestCheck.TF_SRM_ADJ_CLSD_CHECK))
      {
        return "MIX"; //Quebec SRM 3.3
      }

      //if 1 type of tender and if closing a check or this is a reopen
      if (tenderMediaList.Count == 1 && mGuestCheck.Payment != decimal.Zero &&
        (mGuestCheck.PaidInFull || mGuestCheck.TF_REOPENED_THIS_RND ||
        mGuestCheck.TF_SRM_ADJ_CLSD_CHECK))
      {
        // Pay types 1 to 5 map to their codes; any other positive value falls through to SOB.
        switch (tenderMediaList[0])
        {
          case 1:
            return "ARG";
          case 2:
            return "CRE";
          case 3:
            return "DEB";
          case 4:
            return "AUT";
          case 5:
            return "SOB";
        }
      }
      return "SOB";
    }

    /// <summary>
    /// Each call overwrites mReprintCheck, and IsReprint reads mReprintCheck back. Once a call
    /// returns "O", later calls on the same instance keep returning "O" unless the first set of
    /// conditions in IsReprint applies.
    /// </summary>
    internal string GetReimpression()
    {
      if (IsReprint())
      {
        mReprintCheck = true;
        return "O";
      }
      mReprintCheck = false;
      return "N";
    }

    internal string GetAutreCompte()
    {
      // An active event takes priority over tenders; otherwise any tender with SRM pay type 5
      // gives "F", and none gives "S".
      if (mGuestCheck.EventActive)
      {
        return "G";
      }

      bool checkHasGafTenders = false;

      // closed check that isn't paid in full should be guaranteed note.
      foreach (DbTenderMediaDetail tenderMedia in mGuestCheck.Detail.GetTenderMediaList())
      {
        if (tenderMedia.SRMPayType == 5)
        {
          checkHasGafTenders = true;

          break;
        }
      }

      return checkHasGafTenders? "F" : "S";
    }

    internal string GetComptoir()
    {
      // The counter flag is "O" exactly when no table name can be found, fast transactions
      // included.
      if (GetTableTrans() != "")
      {
        return "N";
      }
      return "O";
    }

    private string GetNumeroTrans()
    {
      return mGuestCheck.CheckNumber.ToString();
    }

    private void SetPrintTime()
    {
      // set the print time to previous date time if we need the 
      if ((GetReimpression() == "O") || (GetDuplicata() == "O" && mPreviousSubTotal == mTransAvTaxes && mPreviousDateTrans.Equals(DateTime.MinValue) != true))
      {
        this.mPrintTime = mPreviousDateTrans.ToUniversalTime();
      }
      else // all other cases,  we print with our generated quebecSRM clock time
      {
        this.mPrintTime = mDefs.TimeUtc.ToUniversalTime();
      }
    }

    //BTM-3979 Quebec SRM Error - Times printed on the ticket not correct
    // This method is used to get PrintTimeUTC as required for barcode generation (BTM 4027)
    internal System.DateTime GetPrintTimeUTC()
    {
      return this.mPrintTime.ToUniversalTime();
    }

    //BTM-3979 Quebec SRM Error - Times printed on the ticket not correct
    // This method is used to get PrintTimeLocal as required for PrintTimeCF (BTM 4027)
    private System.DateTime GetPrintTimeLocal()
    {
      return this.mPrintTime.ToLocalTime();
    }

    // this method gets the dateTimeBarCode that will go into the SRM data
    // returned as string in format YYYYMMDDHHMMSS
    private string GetDateTransAsString()
    {
      //BTM-3979 Quebec SRM Error - Times printed on the ticket not correct
      //Replace GetDateTrans() to pass on the 'PrintTimeLocal' by calling the method GetPrintTimeLocal().
      //The method GetPrintTimeLocal() gets the 'mPrintTime' and returns it by converting to Local Datetime variable.
      return GetDateTrans(GetPrintTimeLocal());
    }

        
    /// Calculates the subtotal and tax amounts for the SRM check
    private void SetTaxAmounts()
    {
      decimal tps;
      decimal tvq;
      tps = decimal.Zero;
      tvq = decimal.Zero;

      if (!mGuestCheck.EventActive)
      {
        // Tax rate numbers are one-based and the array is zero-based. With QuebecResortTax, index
        // 0 is skipped, index 1 becomes TPS, and every active rate after it adds to TVQ. Example
        // with the flag off: active rates 1, 2 and 3 with taxes 5.00, 9.98 and 1.00 give TPS 5.00
        // and TVQ 10.98.
        int firstdoubleprovincialTaxRateNumber = mDefs.TaxParameters.CanadianGst.QuebecResortTax ? 1 : 0;

        for (int i = 0; i < 64; i++)
        {
          if (mGuestCheck.TaxRateActive((i + 1)))
          {
            if (i == firstdoubleprovincialTaxRateNumber) // PST - Taxes 1 and 2 are TPS and TVQ and we will always select them correctly
            {
              tps = mGuestCheck.CurrentBaseTotals.Tax[i];
            }
            else if (i >= firstdoubleprovincialTaxRateNumber)//TVQ - This should be a "PST" or taxes upon taxes
            {
              tvq = tvq + mGuestCheck.CurrentBaseTotals.Tax[i];
            }
          }
        }
      }

      //calculate the all the Subtotals
      SetMtTransTaxes();

      mTpsTrans = tps;
      mTvqTrans = tvq;

      // check if we are a fiscal, but not printable, transaction and we need to subtract the old receipt 
      if (CancelledOrReopenedOrClosedEditCheck && !mGuestCheck.TF_SRM_NEGATIVE_CHECK_HAS_PRINTED && !mGuestCheck.TF_SRM_ADJ_CLSD_CHECK)
      {
        ReverseAmounts();
      }
    }

        
    /// Determine if and process the information needed when an order has been cancelled,
    /// re-opened or has had its edited check closed
    private void ReverseAmounts()
    {
      mTransApTaxes = decimal.Zero - mTransApTaxes;
      mTransAvTaxes = decimal.Zero - mTransAvTaxes;
      mTpsTrans = decimal.Zero - mTpsTrans;
      mTvqTrans = decimal.Zero - mTvqTrans;
    }

        
    /// sets the 2 member variables mTransAvTaxes and mTransApTaxes
    private void SetMtTransTaxes()
    {
      if (this.GetAutreCompte().Equals("F") || mGuestCheck.EventActive)
      {
        mTransAvTaxes = decimal.Zero;
        mTransApTaxes = decimal.Zero;
      }
      else
      {
        // The subtotal includes service charges that are not tips, the same amount AddNewReference
        // stores, so the two can be compared on the next print.
        mTransAvTaxes = mGuestCheck.Subtotal + GetNonTipServiceCharges();
        mTransApTaxes = mTransAvTaxes + mGuestCheck.Tax;
      }
    }

    /// <summary>
    /// Retrieves the service charge amount that are not tips.
    /// <remarks>Includes Service Charge(s) usually applied by the User.</remarks>
    /// </summary>
    /// <returns>The total amount of service charge included in the SRM subtotal.</returns>
    private decimal GetNonTipServiceCharges()
    {
      decimal totalServiceCharge = 0.00m;

      foreach (DbServiceChargeDetail serviceChargeDetail in mGuestCheck.Detail.GetServiceChargeList())
      {
        // service charge with charge type service and the chgtip bit not checked out
        if (serviceChargeDetail.IsSvc && !serviceChargeDetail.ChgTip)
        {
          totalServiceCharge += serviceChargeDetail.Total;
        }
      }

      return totalServiceCharge;
    }

        
    /// Determines if the check will be a blank one 
    /// <returns>
    /// Returns a bool True if the check is Blank, false if it's not
    /// </returns>
    internal bool ClosingBlankCheck()
    {
      bool retVal = false;
      // A check counts as blank only with a zero subtotal, no references to report, and no active
      // menu items.
      if (mGuestCheck.Subtotal == 0 &&
          mQuebecSRMRefString.Length == 0 &&
          mGuestCheck.Detail.GetActiveMenuItemList().Count() <= 0)
      {
        retVal = true;
      }

      return retVal;
    }

        
    /// <summary>
    /// Determines if the check will be a blank one 
    /// </summary>
    /// <returns>True if a blank 0.00 check, False if it has data</returns>
    internal static bool PrintWithNoDetail(GuestCheck check)
    {
      // Reopened and edited checks always print without detail; a cancelled order does so only
      // when it already has saved references.
      if (check.TF_REOPENED_CHECK || check.TF_CLSD_CHK_EDIT)
        return true;

      return check.TF_CANCEL_ORDER && ListOfQuebecSRMReferences.getCurrentSRMReference(check).quebecSRMList.Count > 0;
    }

        
    /// Generates the Donnee Trans for the SRM
    /// <returns>String containing the Donnee Trans for the SRM</returns>
    private string GetDonneeTrans()
    {
      StringBuilder retVal = new StringBuilder("]]></alignement><donneesTrans ");
      retVal.Append(AddQuotes("typeTrans", GetTypeTrans()));
      retVal.Append(AddQuotes("serveurTrans", GetServeurTrans()));
      retVal.Append(AddQuotes("tableTrans", GetTableTrans()));
      retVal.Append(AddQuotes("paiementTrans", GetPaiementTrans()));
      retVal.Append(AddQuotes("reimpression", GetReimpression()));
      retVal.Append(AddQuotes("autreCompte", GetAutreCompte()));
      retVal.Append(AddQuotes("comptoir", GetComptoir()));
      retVal.Append(AddQuotes("numeroTrans", GetNumeroTrans()));
      retVal.Append(AddQuotes("dateTrans", GetDateTransAsString()));
      retVal.Append(AddQuotes("mtTransAvTaxes", FormatAmount(mTransAvTaxes.ToString("000000.00"))));
      retVal.Append(AddQuotes("TPSTrans", FormatAmount(mTpsTrans.ToString("000000.00"))));
      retVal.Append(AddQuotes("TVQTrans", FormatAmount(mTvqTrans.ToString("000000.00"))));
      retVal.Append(AddQuotes("mtTransApTaxes", FormatAmount(mTransApTaxes.ToString("000000.00"))));
      retVal.Append(@"/>");

      return retVal.ToString();
    }

        
    /// Determine if the check is a reprint
    /// <returns>
    /// Returns a bool True if this is a reprint, false otherwise
    /// </returns>
    private bool IsReprint()
    {
      // Never a reprint when the check has not printed yet, when this is a duplicate, or when a
      // paid, cancelled, reopened or edited check prints with the same subtotal as its last
      // reference (outside a closed check reprint); that case is a normal fiscal print.
      if (
        mGuestCheck.PrintCount < 1 ||
        mGuestCheck.TF_DUPLICATA_QUEBECSRM ||
        mDuplicata ||
        ((mPreviousSubTotal == mTransAvTaxes) &&
        !mGuestCheck.ClosedCheckReprint &&
        (mGuestCheck.PaidInFull || CancelledOrReopenedOrClosedEditCheck))
        )
      {
        return false;
      }
      else if (
          (mReprintCheck || mGuestCheck.ClosedCheckReprint) ||
          ((mPreviousSubTotal == mTransAvTaxes) &&
          !mGuestCheck.TF_REOPENED_THIS_RND &&
          !mGuestCheck.PaidInFull)
          )
      {
        return true;
      }
      return false;
    }

        
    /// <summary>
    /// Call after the print. Setting TF_SRM_NEGATIVE_CHECK_HAS_PRINTED keeps the next print of a
    /// cancelled, reopened or edited check from negating its amounts again.
    /// </summary>
    internal void ResetValues()
    {
      mGuestCheck.MergedCheckNotPrinted = false;
      if (CancelledOrReopenedOrClosedEditCheck)
      {
        mGuestCheck.TF_SRM_NEGATIVE_CHECK_HAS_PRINTED = true;
      }
    }

        
    /// Sets the SRM Reference String and sets the QuebecSRMRefList Extensibility 
    /// <returns>
    /// The extensibility detail to save, or null if there are no references
    /// </returns>
    internal DbExtensibilityDataDetail SetSRMReference()
    {
      ListOfQuebecSRMReferences quebecSRMRefListOrig = new ListOfQuebecSRMReferences();

      quebecSRMRefListOrig = ListOfQuebecSRMReferences.getCurrentSRMReference(mGuestCheck);

      SetPreviousSubtotal(quebecSRMRefListOrig);

      // A check reopened this round, or a closed check that was adjusted, only records a new
      // reference; earlier references are neither listed nor re-marked.
      if (mGuestCheck.TF_REOPENED_THIS_RND || mGuestCheck.TF_SRM_ADJ_CLSD_CHECK)
      {
        AddNewReference();
      }
      else if (GetReimpression() != "O" && GetDuplicata() != "O")
      {
        SetCurrentReferences(quebecSRMRefListOrig);
      }
      else // if it's a reimpression
      {
        SetPreviousQuebecSRMReferences(quebecSRMRefListOrig);
      }

      //save the reference list out
      if (mQuebecSRMRefList.quebecSRMList.Count > 0)
      {
        // update the timestamp for the checkEvent
        mQuebecSRMRefList.ExtTime = DateTime.Now;

        //convert the updated object to extensibility objects
        return mQuebecSRMRefList.ToExtensibility();
      }

      return null;
    }

    private void SetPreviousSubtotal(ListOfQuebecSRMReferences finalSRMRefList)
    {
      // If there are several unreported references, the last one in the list wins.
      foreach (QuebecSRMRef qsrmr in finalSRMRefList.quebecSRMList)
      {
        if (qsrmr.prevRef == false)
        {
          mPreviousSubTotal = qsrmr.mtTransAVTaxesRef;
        }
      }
    }

    private void SetPreviousQuebecSRMReferences(ListOfQuebecSRMReferences origQuebecSRMRefList)
    {
      foreach (QuebecSRMRef prevRef in origQuebecSRMRefList.quebecSRMList)
      {
        if (prevRef.prevRef)
        {
          AddToSRMRefString(prevRef);
        }
        else
        {
          mPreviousDateTrans = prevRef.dateTransRef;
        }
      }
    }

    private void SetCurrentReferences(ListOfQuebecSRMReferences quebecSRMRefListNew)
    {
      foreach (QuebecSRMRef prevRef in quebecSRMRefListNew.quebecSRMList)
      {
        if (prevRef.prevRef == false)
        {
          AddToSRMRefString(prevRef);
          // This changes the object loaded from the saved list. Together with AddNewReference, it
          // keeps one unreported entry: the latest print.
          prevRef.prevRef = true;
          //add to the overall list to be saved in the extensibility data
          mQuebecSRMRefList.quebecSRMList.Add(prevRef);
        }
      }
      AddNewReference();
    }
    /// Adds the new reference to the private variable "mQuebecSRMRefList" (for saving to extensibility)
    internal void AddNewReference()
    {
      //build the new check reference based on the member variables
      QuebecSRMRef tempQuebecSRMRef = new QuebecSRMRef();
      //setting the date time ref to the local print definition time
      tempQuebecSRMRef.dateTransRef = mDefs.TimeUtc.ToLocalTime();
      tempQuebecSRMRef.numeroRef = mGuestCheck.CheckNumber;
      tempQuebecSRMRef.mtTransAVTaxesRef = mGuestCheck.Subtotal + GetNonTipServiceCharges();
      // prevRef false marks this entry as the current print. The next normal print reports it
      // under a <ref> tag and then sets the flag to true.
      tempQuebecSRMRef.prevRef = false;

      //add to the overall list to be saved in the extensibility data
      mQuebecSRMRefList.quebecSRMList.Add(tempQuebecSRMRef);
    }

    private void AddToSRMRefString(QuebecSRMRef prevQuebecSRMRef)
    {
      mQuebecSRMRefString.Append("<ref ");
      mQuebecSRMRefString.Append(AddQuotes("numeroRef", prevQuebecSRMRef.numeroRef.ToString()));
      mQuebecSRMRefString.Append(AddQuotes("dateRef", GetDateTrans(prevQuebecSRMRef.dateTransRef)));
      mQuebecSRMRefString.Append(AddQuotes("mtRefAvTaxes", FormatAmount(prevQuebecSRMRef.mtTransAVTaxesRef.ToString("000000.00"))));
      mQuebecSRMRefString.Append(@"/>");

      // ACTUAL_SRM_DATA is static and shared by all instances, so RefAmount ends up holding the
      // last reference written by any instance.
      ACTUAL_SRM_DATA.RefAmount = FormatAmount(prevQuebecSRMRef.mtTransAVTaxesRef.ToString("000000.00"));
    }

        
    /// Adds double quotes around a string for proper xml formatting
    /// <param name="tag">
    /// xml attribute
    /// </param>
    /// <param name="srcStr">
    /// String thats going into the attribute
    /// </param>
    /// <returns>
    /// srcStr properly formatted
    /// of the argument
    /// </returns>
    private static string AddQuotes(string tag, string srcStr)
    {
      srcStr.Trim();
      //surround the beginning of the string with a double quote symbol
      String quoteString = Convert.ToString('\"');
      StringBuilder retVal = new StringBuilder(tag);
      retVal.Append("=");
      retVal.Append(quoteString);
      retVal.Append(srcStr);
      retVal.Append(quoteString);
      retVal.Append(" ");
      return retVal.ToString();
    }

        
    private static string GetDateTrans()
    {
      StringBuilder outDate = new StringBuilder(AddO(DateTime.Now.Year.ToString()));
      outDate.Append(AddO(DateTime.Now.Month.ToString()));
      outDate.Append(AddO(DateTime.Now.Day.ToString()));
      outDate.Append(AddO(DateTime.Now.Hour.ToString()));
      outDate.Append(AddO(DateTime.Now.Minute.ToString()));
      outDate.Append(AddO(DateTime.Now.Second.ToString()));
      return outDate.ToString();
    }


    internal static string GetDateTrans(DateTime datein)
    {
      StringBuilder outDate = new StringBuilder(AddO(datein.Year.ToString()));
      outDate.Append(AddO(datein.Month.ToString()));
      outDate.Append(AddO(datein.Day.ToString()));
      outDate.Append(AddO(datein.Hour.ToString()));
      outDate.Append(AddO(datein.Minute.ToString()));
      outDate.Append(AddO(datein.Second.ToString()));
      return outDate.ToString();
    }

    /// <summary>
    /// Expects the fourteen-digit form that GetDateTrans produces: four digits of year, then two
    /// each for month, day, hour, minute and second.
    /// </summary>
    internal static DateTime DateTransToDate(string dateTrans)
    {
      int hourIn = Convert.ToInt32(dateTrans.Substring(0, 4));
      int minuteIn = Convert.ToInt32(dateTrans.Substring(4, 2));
      int secondIn = Convert.ToInt32(dateTrans.Substring(6, 2));
      int handsOfClockHour = Convert.ToInt32(dateTrans.Substring(8, 2));
      int handsOfClockMinute = Convert.ToInt32(dateTrans.Substring(10, 2));
      int handsOfClockSecond = Convert.ToInt32(dateTrans.Substring(12, 2));

      return new DateTime(hourIn, minuteIn, secondIn, handsOfClockHour, handsOfClockMinute, handsOfClockSecond);
    }

    /// <summary>
    /// Pads single digits to two. Example: month 7 becomes "07", while the year is left as it is.
    /// </summary>
    private static string AddO(string dateIn)
    {
      if (dateIn.Length > 1)
      {
        return dateIn;
      }
      return "0" + dateIn;
    }

        
    /// Helper function that inserts plus after the opening quote if the srcStr is a positive number
    private string AddPlus(string amtIn)
    {
      if (amtIn.Substring(1, 1) != "-")
      {
        amtIn = "+" + amtIn;
      }
      return amtIn;
    }

    /// <summary>
    /// Takes a "000000.00" formatted decimal and makes a signed ten-character field. Example: 12.5
    /// becomes "000012.50", then "+000012.50". -3.2 becomes "-000003.20": the sign is removed, the
    /// rest is padded to nine characters, and "-" goes back in front. A value of a million or more
    /// keeps all its digits, so the field gets longer.
    /// </summary>
    private string FormatAmount(string amtIn)
    {
      if (amtIn.Length > 0)
      {
        amtIn = EnsureDecimals(amtIn);
        String strWithAddedPlus = "+";
        //remove the negative sign (we will add it back in later
        if (amtIn.Substring(0, 1) == "-")
        {
          strWithAddedPlus = "-";
          amtIn = amtIn.Substring(1, amtIn.Length - 1);
        }

        amtIn = strWithAddedPlus + amtIn.PadLeft(9, "0".ToCharArray()[0]);
        amtIn = amtIn.Replace("++", "+");
        amtIn = amtIn.Replace("--", "-");
      }
      else
      {
        // An empty amount is sent as zero.
        amtIn = "+000000.00";
      }
      return amtIn;
    }

    private string EnsureDecimals(string amtIN)
    {
      string retVal = "";

      // The search starts at index 1 so a leading sign is never treated as the decimal point.
      // Example: "5" becomes "5.00" and "5.1" becomes "5.10".
      int decLoc = amtIN.IndexOf(Convert.ToChar("."), 1);
      int length = amtIN.Length;
      if (decLoc > 0)
      {
        //switch max number of digits after the decimal 
        switch (length - decLoc)
        {
          case 1: retVal = amtIN + "00"; break;
          case 2: retVal = amtIN + "0"; break;
          case 3: retVal = amtIN + ""; break;
        }
      }
      else
      {
        retVal = amtIN + ".00";
      }

      return retVal;
    }

    /// <summary>
    /// Sets debug data to be related to the Quebec SRM
    /// </summary>
    internal void SetDegugData()
    {
      // Fills the shared debug record from the current state. GetReimpression is called here too,
      // so it also updates mReprintCheck.
      ACTUAL_SRM_DATA.AutreCompte = GetAutreCompte();
      ACTUAL_SRM_DATA.Comptoir = GetComptoir();
      ACTUAL_SRM_DATA.Duplicata = GetDuplicata();
      ACTUAL_SRM_DATA.EtatDoc = GetEtatDoc();
      ACTUAL_SRM_DATA.ModeTrans = GetModeTrans();
      ACTUAL_SRM_DATA.MtTransApTaxes = FormatAmount(mTransApTaxes.ToString("000000.00"));
      ACTUAL_SRM_DATA.MtTransAvTaxes = FormatAmount(mTransAvTaxes.ToString("000000.00"));
      ACTUAL_SRM_DATA.PaiementTrans = GetPaiementTrans();
      ACTUAL_SRM_DATA.Reimpression = GetReimpression();
      ACTUAL_SRM_DATA.ServeurTrans = GetServeurTrans();
      ACTUAL_SRM_DATA.TableTrans = GetTableTrans();
      ACTUAL_SRM_DATA.TPSTrans = FormatAmount(mTpsTrans.ToString("000000.00"));
      ACTUAL_SRM_DATA.TVQTrans = FormatAmount(mTvqTrans.ToString("000000.00"));
      ACTUAL_SRM_DATA.TypeTrans = GetTypeTrans();
    }


    /// <summary>
    /// Returns SRM Fiscal information as a debug array list
    /// </summary>
    /// <returns>ArrayList SRM</returns>
    internal ArrayList GetDebugData()
    {
      ArrayList _DebugData = new ArrayList();
      _DebugData.Add(String.Format("noVersionTrans = {0}", SRM_VERSION));
      _DebugData.Add(String.Format("       etatDoc = {0}", this.GetEtatDoc()));
      _DebugData.Add(String.Format("     modeTrans = {0}", this.GetModeTrans()));
      _DebugData.Add(String.Format("     duplicata = {0}", this.GetDuplicata()));
      _DebugData.Add(String.Format("     typeTrans = {0}", this.GetTypeTrans()));
      _DebugData.Add(String.Format("  serveurTrans = {0}", this.GetServeurTrans()));
      _DebugData.Add(String.Format("    tableTrans = {0}", this.GetTableTrans()));
      _DebugData.Add(String.Format(" paiementTrans = {0}", this.GetPaiementTrans()));
      _DebugData.Add(String.Format("  reimpression = {0}", this.GetReimpression()));
      _DebugData.Add(String.Format("   autreCompte = {0}", this.GetAutreCompte()));
      _DebugData.Add(String.Format("      comptoir = {0}", this.GetComptoir()));
      _DebugData.Add(String.Format("   numeroTrans = {0}", this.GetNumeroTrans()));
      _DebugData.Add(String.Format("     dateTrans = {0}", this.GetDateTransAsString()));
      _DebugData.Add(String.Format("mtTransAvTaxes = {0}", FormatAmount(mTransAvTaxes.ToString("000000.00"))));
      _DebugData.Add(String.Format("      TPSTrans = {0}", FormatAmount(mTpsTrans.ToString("000000.00"))));
      _DebugData.Add(String.Format("      TVQTrans = {0}", FormatAmount(mTvqTrans.ToString("000000.00"))));
      _DebugData.Add(String.Format("mtTransApTaxes = {0}", FormatAmount(mTransApTaxes.ToString("000000.00"))));
      //display the ref string
      if (mQuebecSRMRefString.Length > 0)
      {
        _DebugData.Add(String.Format("           ref ="));
        //add the reference string
        int i = 0;
        // Splits the reference string into 40-character lines, rounding up. Example: 95 characters
        // make three lines of 40, 40 and 15.
        int k = (mQuebecSRMRefString.Length + (40 - 1)) / 40;
        int start = 0;
        int length = mQuebecSRMRefString.Length;
        while (i < k)
        {
          int num = Math.Min(40, length);
          if (num <= 0)
          {
            break;
          }
          _DebugData.Add(mQuebecSRMRefString.ToString(start, num));
          start += 40;
          length -= 40;
          i++;
        }
      }
      return _DebugData;
    }
  }



  public class QuebecSRMRef
  {
    // constructor
    public QuebecSRMRef()
    {
    }

    /// <summary>
    /// Compares date, amount and check number only; prevRef is ignored, so the same reference
    /// counts as equal whether reported or not.
    /// </summary>
    public bool Equals(QuebecSRMRef src)
    {
      return this.dateTransRef == src.dateTransRef && this.mtTransAVTaxesRef == src.mtTransAVTaxesRef && this.numeroRef == src.numeroRef;
    }

    public DateTime dateTransRef = DateTime.Now;
    public int numeroRef;
    public decimal mtTransAVTaxesRef;
    public bool prevRef = false;
  }



  [Serializable]
  public class ListOfQuebecSRMReferences
  {
    //the ExtName is can't be changes after it has been shipped
    public const string ExtName = "ListOfQuebecSRMReferences";
    public List<QuebecSRMRef> quebecSRMList = new List<QuebecSRMRef>();
    public DateTime ExtTime = DateTime.MinValue;

    //constructor
    public ListOfQuebecSRMReferences()
    {
    }


    internal DbExtensibilityDataDetail ToExtensibility()
    {
      DbExtensibilityDataDetail retVal = new DbExtensibilityDataDetail(new ExtensibilityDataInfo()
      {
        StringData = Common.Classes.Serializer.ObjectToXml(this),
        ExtensibilityAppName = ListOfQuebecSRMReferences.ExtName,
        DisplayName = ListOfQuebecSRMReferences.ExtName,
        ExtensibilityDataName = "QuebecSRM:Reference"
      });
      // always save the reference list even when negative print order is not printed
      retVal.NotVoidable = true;

      return retVal;
    }

    internal static ListOfQuebecSRMReferences FromExtensibility(DbExtensibilityDataDetail extDetail)
    {
      // Details belonging to another extensibility app return null; XML that fails to deserialize
      // also gives null.
      if (!ListOfQuebecSRMReferences.EqualsExtensibilityAppName(extDetail.ExtensibilityAppName))
      {
        return null;
      } 

      ListOfQuebecSRMReferences retVal;
      try
      {
        retVal = (ListOfQuebecSRMReferences)Common.Classes.Serializer.XmlToObject(extDetail.StringData, typeof(ListOfQuebecSRMReferences));
      }
      catch
      {
        retVal = null;
      }
      return retVal;
    }

    internal static bool EqualsExtensibilityAppName(string detailName)
    {
      return string.Compare(detailName, ListOfQuebecSRMReferences.ExtName) == 0;
    }

    // this is stubbed here for those projects that need to save the current order of SRM references
    // done when all stamped info will not be removed, i.e. Void check / Port Edit my check...
    private static DbExtensibilityDataDetail SaveSRMRefLists(List<QuebecSRMRef> referenceList)
    {
      return new ListOfQuebecSRMReferences() { quebecSRMList = referenceList, ExtTime = DateTime.Now }.ToExtensibility();
    }

    // this is stubbed here for those projects that need to save the current order of SRM references
    // done when all stamped info will not be removed, i.e. Void check / Port Edit my check...
    private static void SetSRMRefList(GuestCheck guestCheck, ref List<QuebecSRMRef> referenceList)
    {
      // Extending the reference list
      foreach (QuebecSRMRef qref in ListOfQuebecSRMReferences.getCurrentSRMReference(guestCheck).quebecSRMList)
      {
        if (!ListContains(referenceList, qref))
        {
          referenceList.Add(qref);
        }
      }
    }

    // Determine if the checks reference list contains a certain extensibility.
    internal static bool ListContains(List<QuebecSRMRef> referenceList, QuebecSRMRef newReference)
    {
      foreach (QuebecSRMRef qref in referenceList)
      {
        if (qref.Equals(newReference))
        {
          return true;
        }
      }
      return false;
    }

    /// <summary>
    /// Gets the current Quebec SRM extensibility by finding the Newest "ListOfQuebecSRMReferences" object and deserializing it
    /// </summary>
    /// <param name="guestCheck">A GuestCheck object containing the check</param>
    /// <returns>A ListOfQuebecSRMReferences object containing the QuebecSRM Extensibility information for a check</returns>
    internal static ListOfQuebecSRMReferences getCurrentSRMReference(GuestCheck guestCheck)
    {
      ListOfQuebecSRMReferences retVal = new ListOfQuebecSRMReferences();
      ListOfQuebecSRMReferences tempRetVal = new ListOfQuebecSRMReferences();
      DateTime latestDateTime = DateTime.MinValue;
      // Keeps the list with the newest ExtTime. A check with no saved list gives an empty list,
      // not null.
      foreach (DbExtensibilityDataDetail curExtDetail in guestCheck.Detail.GetReverseExtensibilityList())
      {
        if (ListOfQuebecSRMReferences.EqualsExtensibilityAppName(curExtDetail.ExtensibilityAppName))
        {
          tempRetVal = ListOfQuebecSRMReferences.FromExtensibility(curExtDetail);
          if (tempRetVal.ExtTime > latestDateTime)
          {
            retVal = tempRetVal;
            latestDateTime = tempRetVal.ExtTime;
          }
        }
      }
      return retVal;
    }

    // This routine was initially used when a check is joined so that the quebec srm references are not of out of sequence
    // it will simply determine if any extensibilities of the lists are missing and merge that missing data in, then save.  
    // NOTE: This will not account for any missing reference information, but won't be an issue for the current projects with the 2 year timeframe 
    internal static void MergeSRMReferencesList(ref GuestCheck addToCheck, GuestCheck addFromCheck)
    {
      List<QuebecSRMRef> fullList = new List<QuebecSRMRef>();
      // The target check's references come first; references from the other check are added only
      // when no equal one is already present.
      SetSRMRefList(addToCheck, ref fullList);
      SetSRMRefList(addFromCheck, ref fullList);

      // The merged list is saved as a new detail with the current time, so getCurrentSRMReference
      // picks it up as the newest.
      if (fullList.Count > 0)
      {
        addToCheck.AddNewExtensibilityData(null, ListOfQuebecSRMReferences.SaveSRMRefLists(fullList));
      }
    }
  }
}
