/*
 * Models one line on a check, such as a menu item, discount, service charge, tender or change
 * line, chosen by DetailType, as a base class whose subclasses override its virtual hooks. Plain
 * fields hold counts, totals, links to other lines and tax figures, while a 64-bit Status byte
 * array backs most boolean flags through bit-indexed properties, some of which share a bit and are
 * told apart by DetailType. Child lines (reference entries, extensibility data and, for menu
 * items, condiments, combo sides and fees) are walked by lazy iterators, which the system-void,
 * void-link and void-edit methods reuse to push state down the tree. CopyFrom builds a copy of
 * another line and, guided by CopyItemParameters, can turn it into a void or sign-reversed copy.
 * UpdateDetailLinksAfterNewDetailLinkAssigned then ties copy and source together once the copy has
 * its own DetailLink.
 */
using System;
using System.Collections.Generic;
using Elmetor.PosCore.Common;
using Elmetor.PosCore.Common.ReferenceUtils;
using Elmetor.PosCore.Common.Classes;


namespace Elmetor.PosCore.DataStore.DbRecords
{
    /// <summary>
    /// Lines sort by SortIndex, with 0 treated as unsorted. Subclasses such as DbMenuItemDetail
    /// supply the real answers for the virtual type tests, flags and copy steps.
    /// </summary>
    public class CheckDetailItem : IComparable<CheckDetailItem>
    {
        /// <summary>
        /// Every instance starts with this one shared default Name until CopyFrom or other code
        /// assigns another.
        /// </summary>
        protected static DbStringEntry EMPTY_NAME = new DbStringEntry();
        public DbStringEntry Name = EMPTY_NAME;     //PL NAM
        /// <summary>
        /// Starts at -1 until set. CopyFrom copies it from the source whatever the
        /// CopyItemParameters say.
        /// </summary>
        public short RoundNumber = -1;              //PL RND
        public int ParentDetailLink;                //PL PLK
        /// <summary>
        /// Null for a top-level line, and IsParentItem and GetTopLevelParent rely on this. CopyFrom
        /// copies the reference, so a copy points at the same parent object as its source.
        /// </summary>
        public CheckDetailItem Parent;              //PL ParentObj
        public DtlType DetailType;                  //PL RTYPE    
        /// <summary>
        /// CopyFrom sets this from the source's current Seat, not its OriginalSeat, so
        /// IsSeatChanged is false on a fresh copy until Seat changes.
        /// </summary>
        public int OriginalSeat;                    
        public int Seat;                            //PL SAT
        public DbKey.RevCtrID RevCtrID;             //PL SLU --  was erc_obj_num by defiinition retrieved as DTL_EMPLOYEE_NUM
        public DbKey.EmployeeID EmployeeID;         //PL WTR
        public long EmployeeObjectNumber;           //PL WtrObjNum
        public int SalesCount;                      //PL COUNT
        /// <summary>
        /// SetCount and SetActualVoidQty derive the unit price from this as Total / SalesCount, so
        /// Total holds the extended amount for the whole count.
        /// </summary>
        public decimal Total;                       //PL TTL
        /// <summary>
        /// ClearVoidEditFlags resets this to 0, and SetChildVoidLinks sets each descendant's value
        /// to that descendant's own DetailLink.
        /// </summary>
        public int VoidLink;                        //PL VDL
        /// <summary>
        /// Numerator over Denominator gives DecimalSalesCount. ReverseSigns negates only Numerator,
        /// which is enough to flip the sign of that fraction.
        /// </summary>
        public int Numerator;  //was Nume
        public int Denominator;//was Denom
        public int StoredValueCardID;     // LININFO.AID // SVC ID
        public int StoredValueCardType;   // LININFO.AAUX // SVC Account Auxiliary information
        /// <summary>
        /// CompareTo uses this as the tie-break when both SortIndex values are 0. It is also the
        /// fallback KDS link and becomes the copy's CopiedFromLink when a copy receives a new link.
        /// </summary>
        public int DetailLink;              //PL LNK TRTPSORT UID
        /// <summary>
        /// Set by UpdateDetailLinksAfterNewDetailLinkAssigned. A nonzero CopiedToLink together with
        /// LineNumVoid makes IsVoidOfMovedPreviousRoundItem true.
        /// </summary>
        public int CopiedFromLink;          //PL CPH
        public int CopiedToLink;            //PL CPL
        public int OwnerDetailLink;         //DTL_OWNER_DTL = 'DTL_OWNERDTL_
        /// <summary>
        /// Read by IsConfiguredToPrint: character n-1 holds the setting for device n, and only '1'
        /// counts as enabled. Null means print on every device.
        /// </summary>
        public string PrintOptionBits;      //PL KpsOptnBits
        public bool alreadyPostedLastSuspend;
        /// <summary>
        /// Baselines that InclusiveTaxesChanged compares against InclusiveTax, VAT and VATExt.
        /// CopyOriginalTaxes carries them over only when asked to.
        /// </summary>
        public decimal OriginalInclusiveTax = 0M;    //PL ITX
        public decimal OriginalVat = 0M;             //PL VAT
        public decimal OriginalVatExt = 0M;          //PL VATEXT
        public decimal InclusiveTax = 0M;            //PL ITX
        /// <summary>
        /// Travels together with the three original tax values in CopyOriginalTaxes.
        /// </summary>
        public bool OriginalInclusiveTaxesCalculated; //Illation only
        public long barcode = 0;
        public decimal TaxForgivenTotal = 0m;
        /// <summary>
        /// 0 means unsorted, and CompareTo places such lines after every line with a nonzero index.
        /// </summary>
        public int SortIndex; //PL SLV
 
        public int ReasonID;                        //PL TLID
        public string ReasonString;                 //PL TLVC
        /// <summary>
        /// Set to the source's KDS link, or to the source's DetailLink when that link is 0, by
        /// UpdateKDSLink and by CopyFrom when CopyKdsLink is set. ClearKDSLink resets it to 0.
        /// </summary>
        public int KDSDetailLink;                   //PL KLK
        /// <summary>
        /// Copied by CopyFrom and negated along with the other amounts in ReverseSigns.
        /// </summary>
        internal decimal TaxExemptAmount;           //SM TaxExemptAmount
        public bool IsComponentAvailable;           //LST columns do not exist on blank DB

        public DbEmployee TipsPaidToEmployee;       //PL TPP

        /// <summary>
        /// Written together with ActualVoidTotal by SetActualVoidQty. ReverseSigns touches neither
        /// field.
        /// </summary>
        public int ActualVoidQty;                   //PL DTL_QTY_ACTUAL_VOID when EGateway getting quantity from payment and there are voids, 
        public decimal ActualVoidTotal;             //PL DTL_TOTAL_ACTUAL_VOID calc should occur after tax calculations, 
        
        internal DbKey.CmItemID CmItemId;           //PL DTL_CM_LINK
        internal DbKey.CmItemID CashCmItemId;       //PL DTL_CASH_LINK
        internal bool IsCashBalancingClass;         //PL DTL_CASH_BAL       
        
        public DbKey.CheckDetailID CheckDetailID;   //PL DtlObjNumber
        public int DetailIndex;
        /// <summary>
        /// CopyFrom copies this only when KeepPostingTime is set; otherwise the copy keeps whatever
        /// value it already had.
        /// </summary>
        public DateTime DetailPostingTime;
        public bool ExtensibilityReference;
        public decimal VAT;
        public decimal VATExt;

        #region int comparer

        /// <summary>
        /// Lines with a nonzero SortIndex come first, ordered by that index, followed by lines with
        /// SortIndex 0 ordered by DetailLink. Example: A with SortIndex 3 against B with SortIndex
        /// 0 gives -1, so A sorts ahead. Two zero-index lines with DetailLink 4 and 9 also compare
        /// as -1. other must not be null, since its SortIndex is read without a check.
        /// </summary>
        public int CompareTo(CheckDetailItem other)
        {
            if ((SortIndex == 0) && (other.SortIndex == 0))
                return DetailLink.CompareTo(other.DetailLink);

            if (SortIndex == 0)
                return 1;

            if (other.SortIndex == 0)
                return -1;

            return SortIndex.CompareTo(other.SortIndex);
        }

        #endregion

        #region properties
        //selected by touchscreen and needs to redrawn needed for italic and clearing italics display
        public bool itemSelected { get; set; }

        //needed for fire-now vs tender after fire now on the previously selected order called
        public int FireNowTenderMediaID { get; set; }

        /// <summary>
        /// True as soon as any one of the three current tax figures differs from its stored
        /// original. While the originals are still at their default 0M, any nonzero current value
        /// reports a change.
        /// </summary>
        public bool InclusiveTaxesChanged
        {
            get
            {
                if (InclusiveTax != OriginalInclusiveTax
                    || VAT != OriginalVat
                    || VATExt != OriginalVatExt)
                {
                    return true;
                }

                return false;
            }
        }
        
        /// <summary>
        /// A base line has no item object number and returns 0. Subclasses may override this.
        /// </summary>
        public virtual long ItemObjectNumber
        {
            get { return 0; }
        }


        #endregion

        #region virtual functions

        /// <summary>
        /// Every type test in this group answers false in the base class. A plain line is therefore
        /// not voidable, change, a service total or an employee meal line unless a subclass
        /// overrides the test.
        /// </summary>
        public virtual bool TypeIsVoidable()
        {
            return false;
        }

        public virtual bool IsChange()
        {
            return false;
        }

        public virtual bool RequiresTaxExemptValidation()
        {
            return false;
        }

        public virtual bool IsEmployeeMealDiscount()
        {
            return false;
        }

        public virtual bool IsEmployeeMealTip()
        {
            return false;
        }

        public virtual bool IsServiceTotal()
        {
            return false;
        }

        /// <summary>
        /// Base lines neither share nor take seats; subclasses opt in by overriding.
        /// </summary>
        public virtual bool IsSharable { get { return false; } }

        public virtual bool SupportsSeats { get { return false; } }

        public bool Locked { get; set; }
        
        /// <summary>
        /// Removes every per-rate tax entry held in TaxDataPerRate, leaving it empty.
        /// </summary>
        internal void InitializeDetailTaxRates()
        {
            TaxDataPerRate.Clear();
        }

        #endregion

        #region copy

        /// <summary>
        /// Copies the four original-tax values only when copyParameters is non-null and
        /// keepOriginalInclusiveTaxes is set. Otherwise this line keeps its own originals, so a
        /// null argument changes nothing.
        /// </summary>
        public void CopyOriginalTaxes(CheckDetailItem source, CopyItemParameters copyParameters)
        {
            if (copyParameters != null && copyParameters.keepOriginalInclusiveTaxes)
            {
                OriginalInclusiveTax = source.OriginalInclusiveTax;
                OriginalVat = source.OriginalVat;
                OriginalVatExt = source.OriginalVatExt;
                OriginalInclusiveTaxesCalculated = source.OriginalInclusiveTaxesCalculated;
            }
        }

        /// <summary>
        /// Copies the source's identity, amounts, links and a private clone of its Status bytes,
        /// then applies the optional voidInfo steps in a fixed order, and sets the original-tax
        /// values last. This base version leaves CopiedToLink, OwnerDetailLink, ReferenceEntries,
        /// ExtensibilityData, VAT, VATExt and InclusiveTax on this line as they were.
        /// </summary>
        public virtual void CopyFrom(CheckDetailItem source, CopyItemParameters voidInfo)
        {
            Name = source.Name.Copy();
            RoundNumber = source.RoundNumber;
            ParentDetailLink = source.ParentDetailLink;
            Parent = source.Parent;
            DetailType = source.DetailType;
            OriginalSeat = source.Seat;
            Seat = source.Seat;
            RevCtrID = source.RevCtrID;// keep POD and GetCheckDetail the same
            EmployeeID = source.EmployeeID.Copy();
            EmployeeObjectNumber = source.EmployeeObjectNumber;
            SalesCount = source.SalesCount;
            Total = source.Total;
            VoidLink = source.VoidLink;
            Numerator = source.Numerator;
            Denominator = source.Denominator;
            StoredValueCardID = source.StoredValueCardID;
            StoredValueCardType = source.StoredValueCardType;
            DetailLink = source.DetailLink;
            SortIndex = source.SortIndex;
            PrintOptionBits = source.PrintOptionBits;
            TaxForgivenTotal = source.TaxForgivenTotal;
            // Clone gives this line its own byte array, so the void and flag changes made below
            // affect only the copy and not the source.
            Status = (byte[])source.Status.Clone();
            CopiedFromLink = source.CopiedFromLink;
            // Copied explicitly because this value lives in a backing field, not in Status.
            VoidRequiresPreviousRoundVoidPrivilege = source.VoidRequiresPreviousRoundVoidPrivilege;
            CanDisplay = source.CanDisplay;
            TaxExemptAmount = source.TaxExemptAmount;

            // With a null voidInfo, the copy keeps the source's amounts and signs and does not
            // take the source's KDS link, posting time, PrevRnd or LastRnd.
            if (voidInfo != null)
            {
                // If the source item is about to be voided, then make sure the KDSDetailLink is right.
                if (voidInfo.CopyKdsLink)
                {
                    // Example: a source with KDSDetailLink 0 and DetailLink 12 gives the copy 12;
                    // a source already linked to 40 gives 40.
                    KDSDetailLink = source.KDSDetailLink != 0 ? source.KDSDetailLink : source.DetailLink;
                }

                // Keep the original posting time
                if (voidInfo.KeepPostingTime)
                {
                    DetailPostingTime = source.DetailPostingTime;
                }

                if (voidInfo.KeepRoundInformation)
                {
                    // RoundNumber was already copied above; this branch adds the previous-round
                    // and last-round flags.
                    RoundNumber = source.RoundNumber;
                    PrevRnd = source.PrevRnd;
                    LastRnd = source.LastRnd;
                }

                // MakeVoidEdit runs after the round flags are copied, so a void copy ends with
                // PrevRnd and LastRnd cleared even when KeepRoundInformation is set. IsVoid takes
                // precedence over NegateAmounts: both reverse signs, but only a void also sets
                // LineNumVoid.
                if (voidInfo.IsVoid)
                {
                    MakeVoidEdit();
                    ReverseSigns();
                }
                else if (voidInfo.NegateAmounts)
                {
                    ReverseSigns();
                }
            }
            // Runs even when voidInfo is null; CopyOriginalTaxes then leaves the originals alone.
            CopyOriginalTaxes(source, voidInfo);
        }

        /// <summary>
        /// Update the CopiedFromLink and CopiedToLink on the items in each check as a result 
        /// of the copying the items in this check to the new check.
        /// </summary>
        /// <param name="source">The item we just copied.</param>
        /// <param name="keepDetailLink">true if the detail link was retained as a result of the copy.</param>
        public void UpdateDetailLinksAfterNewDetailLinkAssigned(CheckDetailItem source, bool keepDetailLink)
        {
            // When the link was kept, both copy links are taken over from the source unchanged, so
            // the copy takes the source's place in the copy chain.
            if (keepDetailLink)
            {
                // The detail link was copied and hence this item will link to the items from which it was copied
                CopiedFromLink = source.CopiedFromLink;
                CopiedToLink = source.CopiedToLink;
            }
            else
            {
                // The detail link was not copied and hence a new detail link was assigned
                // Update the linkage to reflect this item is linked to the item from which it was copied
                CopiedFromLink = source.DetailLink;
                // This line's DetailLink must already hold its new value, because it is written
                // back into the source. Example: a source with DetailLink 7 and a copy given 15
                // leave the copy with CopiedFromLink 7 and the source with CopiedToLink 15.
                source.CopiedToLink = this.DetailLink;
            }
        }

        /// <summary>
        /// This call has been introduced while refactoring the Delete() call. This was being called from DbCheckList.CopyItem()
        /// after delete was over ridden.
        /// </summary>
        public void ClearKDSLink()
        {
            KDSDetailLink = 0;
        }
        /// <summary>
        /// Same rule as CopyFrom's CopyKdsLink step: reuse the source's KDS link, or fall back to
        /// its DetailLink when that link is 0.
        /// </summary>
        public void UpdateKDSLink(CheckDetailItem source)
        {
            KDSDetailLink = source.KDSDetailLink != 0 ? source.KDSDetailLink : source.DetailLink;
        }

        /// <summary>
        /// Marks the line as a line-number void and drops its hold and previous-round state. It
        /// does not change any signs; ReverseSigns does that separately. In the base class the
        /// MiHold write has no effect, because that setter is empty.
        /// </summary>
        public virtual void MakeVoidEdit()
        {
            LineNumVoid = true;
            MiHold = false;
            NaLdsItem = false;

            // Need to clear the PrevRnd and LastRnd flags for any voided items, we don't want them to be printed as 
            // previous round items, even though they are still in the previous round.  The Cost of Food Categories 
            // apec relies on the VOID flags and the detail item being in the PrevRnd cache to determine whether it 
            // should be included in the previous round totals.
            PrevRnd = false;
            LastRnd = false;
        }

        /// <summary>
        /// Toggles Void rather than setting it, and negates the count, numerator, forgiven amount
        /// and exempt amount, so calling it twice restores the line. Example: count 2 and total
        /// 9.00 become count -2 and total -9.00 with Void flipped. Denominator, the actual-void
        /// values, VAT and the original tax values are left unchanged.
        /// </summary>
        public virtual void ReverseSigns()
        {
            Void = !Void;
            SalesCount = -SalesCount;
            Total = -Total;
            Numerator = -Numerator;
            TaxForgivenTotal = -TaxForgivenTotal;
            TaxExemptAmount = -TaxExemptAmount;
        }

        /// <summary>
        /// Applies the void-edit flags to this line, to each reference entry, and to each
        /// descendant in the flattened tree that is a DbServiceChargeDetail, such as menu item
        /// fees. Other descendants are not flagged here.
        /// </summary>
        public virtual void SetVoidEditFlags()
        {
            LineNumVoid = true;
            MiHold = false;

            foreach (DbReferenceDetail item in ReferenceEntries)
            {
                item.SetVoidEditFlags();
            }

            foreach (CheckDetailItem item in GetFlattenedList())
            {
                if (item is DbServiceChargeDetail)
                {
                    item.SetVoidEditFlags();
                }
            }
        }

        /// <summary>
        /// Undoes the void-edit state on this line and its reference entries, also clearing
        /// CurrentRndVoid and VoidLink. Unlike SetVoidEditFlags, it does not visit service-charge
        /// descendants.
        /// </summary>
        public virtual void ClearVoidEditFlags()
        {
            LineNumVoid = false;
            CurrentRndVoid = false;
            MiHold = false;
            VoidLink = 0;

            foreach (DbReferenceDetail item in ReferenceEntries)
            {
                item.ClearVoidEditFlags();
            }
        }

        /// <summary>
        /// Writes the same value to this line and to every line GetFlattenedList yields, so
        /// references, condiments, sides, fees and their nested lines all follow this line.
        /// </summary>
        public virtual void SetSystemVoidFlag(bool value)
        {
            SystemVoid = value;

            foreach (CheckDetailItem item in GetFlattenedList())
            {
                item.SystemVoid = value;
            }
        }

        /// <summary>
        /// Points each descendant's VoidLink at that descendant's own DetailLink; this line's own
        /// VoidLink is left unchanged.
        /// </summary>
        public void SetChildVoidLinks()
        {
            foreach (CheckDetailItem item in GetFlattenedList())
            {
                item.VoidLink = item.DetailLink;
            }
        }

        /// <summary>
        /// Rescales Total to the new count at the old unit price, then restores the signs the count
        /// and total had before. Example: count -2, total -10.00 and newCount 3 give a unit price
        /// of 5 and a total of 15, and after the sign checks the count is -3 and the total -15.00.
        /// </summary>
        public virtual void SetCount(int newCount)
        {
            int sign = Math.Sign(SalesCount);
            int totalSign = Math.Sign(Total);
            // A zero count has no unit price, so the new Total becomes 0.
            decimal tempUnitPrice = SalesCount == 0 ? 0 : Total / SalesCount;
            SalesCount = newCount;
            Total = tempUnitPrice * SalesCount;

            // Restores the sign the count had before. A voided or reversed line (negative count)
            // stays negative even when the new count is passed as a positive number. When the old
            // count was 0 there is no sign to restore, so the new count keeps its own sign.
            if (sign != 0 && Math.Sign(SalesCount) != sign)
            {
                SalesCount = -SalesCount;
            }
            // Forcing Total back to its old sign keeps a negative total negative even when the new
            // count came in positive; a Total that rescales to 0 stays 0.
            if (Math.Sign(Total) != totalSign)
            {
                Total = -Total;
            }
        }
        /// <summary>
        /// Uses the same unit-price scaling as SetCount but writes the actual-void fields, leaving
        /// SalesCount and Total alone, and forces both signs to match SalesCount and Total.
        /// Example: count -4, total -20.00 and newActualVoidQty 1 give a unit price of 5, then
        /// ActualVoidQty -1 and ActualVoidTotal -5.00.
        /// </summary>
        public virtual void SetActualVoidQty(int newActualVoidQty)
        {
            int sign = Math.Sign(SalesCount);
            int totalSign = Math.Sign(Total);
            decimal tempUnitPrice = SalesCount == 0 ? 0 : Total / SalesCount;
            ActualVoidQty = newActualVoidQty;
            ActualVoidTotal = tempUnitPrice * ActualVoidQty;

            if (Math.Sign(ActualVoidQty) != sign)
            {
                ActualVoidQty = -ActualVoidQty;
            }
            if (Math.Sign(ActualVoidTotal) != totalSign)
            {
                ActualVoidTotal = -ActualVoidTotal;
            }
        }

        /// <summary>
        /// The base class has no children to rescale, so it only sets this line's own count; a
        /// subclass can override this to cascade the count.
        /// </summary>
        public virtual void SetCountOnParentAndChildren(int newCount)
        {
            SetCount(newCount); 
        }

        /// <summary>
        /// A line can be split by count only when it holds more than one unit and is not a true
        /// fraction. Example: count 3 with Denominator 0, or with Numerator 3 over Denominator 1,
        /// is splittable. Count 1 is not, and neither is count 3 with Numerator 5 over Denominator
        /// 2.
        /// </summary>
        public bool CountSplittable()
        {
            if (Math.Abs(SalesCount) <= 1)
            {
                return false;
            }

            if (Denominator != 0 && Numerator != SalesCount)
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Flatten list of check details, this will come in handy when someone needs to drill down the condiments 
        /// recursively
        /// </summary>
        /// <returns></returns>
        public IEnumerable<CheckDetailItem> GetFlattenedList()
        {
            // Lazy, depth-first order: direct reference entries, then extensibility data, then,
            // for a menu item, each condiment followed by everything under it, each combo side
            // followed by everything under it, and last the item's own fees. This line itself is
            // never yielded, and the recursion on condiments and sides has no depth limit.
            foreach (DbReferenceDetail rd in ReferenceEntries)
            {
                yield return rd;
            }

            foreach (DbExtensibilityDataDetail rd in ExtensibilityData)
            {
                yield return rd;
            }            

            if (this is DbMenuItemDetail)
            {
                DbMenuItemDetail miDtl = this as DbMenuItemDetail;

                foreach (DbMenuItemDetail cond in miDtl.Condiments)
                {
                    yield return cond;

                    foreach (CheckDetailItem subItem in cond.GetFlattenedList())
                    {
                        yield return subItem;
                    }
                }

                foreach (DbMenuItemDetail side in miDtl.ComboSides)
                {
                    yield return side;

                    foreach (CheckDetailItem subItem in side.GetFlattenedList())
                    {
                        yield return subItem;
                    }
                }

                foreach (DbServiceChargeDetail side in miDtl.Fees)
                {
                    yield return side;
                }
            }
        }

        /// <summary>
        /// Yields a menu item's condiments and their condiments, then each combo side with its
        /// condiments and their condiments, down to a fixed two condiment levels. References,
        /// extensibility data, fees and this line are left out, and any other line type yields
        /// nothing.
        /// </summary>
        public IEnumerable<CheckDetailItem> GetFlattenedListOfComboSidesAndCondiments()
        {
            if (this is DbMenuItemDetail)
            {
                DbMenuItemDetail miDtl = this as DbMenuItemDetail;

                foreach (DbMenuItemDetail cond in miDtl.Condiments)
                {
                    yield return cond;
                    foreach (DbMenuItemDetail sCond in cond.Condiments)
                    {
                        yield return sCond;
                    }
                }

                foreach (DbMenuItemDetail side in miDtl.ComboSides)
                {
                    yield return side;
                    foreach (DbMenuItemDetail sideCond in side.Condiments)
                    {
                        yield return sideCond;
                        foreach (DbMenuItemDetail sideCondCond in sideCond.Condiments)
                        {
                            yield return sideCondCond;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Same walk and depth as GetFlattenedListOfComboSidesAndCondiments, except that this menu
        /// item itself comes first. A line that is not a menu item yields nothing, not even itself.
        /// </summary>
        public IEnumerable<CheckDetailItem> GetFlattenedComboMealMenuItemsIncludingParent()
        {
            if (this is DbMenuItemDetail)
            {
                yield return this;
                
                DbMenuItemDetail miDtl = this as DbMenuItemDetail;

                foreach (DbMenuItemDetail cond in miDtl.Condiments)
                {
                    yield return cond;
                    foreach (DbMenuItemDetail sCond in cond.Condiments)
                    {
                        yield return sCond;
                    }
                }

                foreach (DbMenuItemDetail side in miDtl.ComboSides)
                {
                    yield return side;
                    foreach (DbMenuItemDetail sideCond in side.Condiments)
                    {
                        yield return sideCond;
                        foreach (DbMenuItemDetail sideCondCond in sideCond.Condiments)
                        {
                            yield return sideCondCond;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Flatten list of check details, this will come in handy when someone needs to drill down the non-condiment 
        /// children recursively.
        /// </summary>
        /// <returns></returns>
        public IEnumerable<CheckDetailItem> GetFlattenedListWithNoCondiments()
        {
            // Yields only this line's own reference entries and extensibility data, one level
            // deep, with nothing from condiments, sides or fees.
            foreach (DbReferenceDetail rd in ReferenceEntries)
            {
                yield return rd;
            }

            foreach (DbExtensibilityDataDetail rd in ExtensibilityData)
            {
                yield return rd;
            }
        }

        /// <summary>
        /// Yields each condiment of a menu item followed by that condiment's own condiments, two
        /// levels in all; other line types yield nothing.
        /// </summary>
        public IEnumerable<CheckDetailItem> GetFlattenedCondiments()
        {
            if (this is DbMenuItemDetail)
            {
                DbMenuItemDetail miDtl = this as DbMenuItemDetail;

                foreach (DbMenuItemDetail cond in miDtl.Condiments)
                {
                    yield return cond;

                    foreach (DbMenuItemDetail nestedCond in cond.Condiments)
                    {
                        yield return nestedCond;
                    }
                }
            }
        }

        /// <summary>
        /// Extends the condiment-and-side walk with fees at set points. Each top-level condiment is
        /// followed by its nested condiments and then its fees. Each side condiment is followed by
        /// its nested condiments and fees, and each side ends with its own fees. The item's fees
        /// come last, and fees of second-level condiments are not yielded.
        /// </summary>
        public IEnumerable<CheckDetailItem> GetFlattenedListOfComboSidesCondimentsAndFees()
        {
            if (this is DbMenuItemDetail)
            {
                DbMenuItemDetail miDtl = this as DbMenuItemDetail;

                foreach (DbMenuItemDetail cond in miDtl.Condiments)
                {
                    yield return cond;

                    foreach (DbMenuItemDetail nestedCond in cond.Condiments)
                    {
                        yield return nestedCond;
                    }

                    foreach (DbServiceChargeDetail condFee in cond.Fees)
                    {
                        yield return condFee;
                    }
                }

                foreach (DbMenuItemDetail side in miDtl.ComboSides)
                {
                    yield return side;
                    foreach (DbMenuItemDetail sideCond in side.Condiments)
                    {
                        yield return sideCond;
                        foreach (DbMenuItemDetail sideCondCond in sideCond.Condiments)
                        {
                            yield return sideCondCond;
                        }

                        foreach (DbServiceChargeDetail condFee in sideCond.Fees)
                        {
                            yield return condFee;
                        }
                    }
                    foreach (DbServiceChargeDetail condFee in side.Fees)
                    {
                        yield return condFee;
                    }
                }

                foreach (DbServiceChargeDetail side in miDtl.Fees)
                {
                    yield return side;
                }
            }
        }

        #endregion

        
        #region Misc Utility Functions

        /// <summary>
        /// Void is set without LineNumVoid. A void copy that CopyFrom makes from an unvoided source
        /// has both bits set, so it does not count as a direct void.
        /// </summary>
        public bool IsDirectVoid()
        {
            return Void && !LineNumVoid;
        }

        /// <summary>
        /// Always false here, and the method is not virtual.
        /// </summary>
        public bool IsInfoType()
        {
            return false;   
        }

        /// <summary>
        /// True for a line-number void whose CopiedToLink is nonzero, which
        /// UpdateDetailLinksAfterNewDetailLinkAssigned sets when the line's copy receives a new
        /// link.
        /// </summary>
        public bool IsVoidOfMovedPreviousRoundItem
        {
            get
            {
                return (LineNumVoid && CopiedToLink != 0);
            }
        }
        #endregion

        #region virtual methods
        /// <summary>
        /// A base line has no sort order, and the setter discards its value, so writes only matter
        /// in subclasses that override it.
        /// </summary>
        public virtual int SortOrder
        {
            get { return 0; }
            set {}
        }

        public virtual int CondimentLevel
        {
            get { return 0; }
        }

        public virtual bool ValidationRequired
        {
            get { return false; }
        }

        public virtual bool EndorsementRequired
        {
            get { return false; }
        }

        public virtual bool HasCondiments
        {
            get { return false; }
        }

        public virtual bool HasPricedCondiments
        {
            get { return false; }
        }

        public virtual bool PrintsOnThisDevice(EDevice device)
        {
            // always print on the first device and on Journals. Otherwise, only print if
            // configured to do so.
            if ((int)device == 0 || device == EDevice.PL_JOURNAL)
            {
                return true;
            }
            else
            {
                // Device 0 is answered above because IsConfiguredToPrint maps device n to
                // character n-1, which leaves no character for device 0.
                return IsConfiguredToPrint(device);
            }
        }
        #endregion
        
        #region utility subroutines

        /// <summary>
        /// Example with PrintOptionBits "0110": device 2 reads character 1, a '1', and prints;
        /// device 4 reads a '0' and does not; device 5 lies past the end of the string and does not
        /// print.
        /// </summary>
        protected bool IsConfiguredToPrint(EDevice device)
        {
            if (PrintOptionBits == null)
            {
                return true;
            }
            else if ((int)device > PrintOptionBits.Length)
            {
                return false;
            }
            else
            {
                return PrintOptionBits[(int)device - 1] == '1';
            }
        }
        #endregion

        #region DBView Utility Functions

        /// <summary>
        /// True for a top-level line, meaning one with no Parent.
        /// </summary>
        public bool IsParentItem
        {
            get
            {
                return Parent == null;
            }
        }

        public bool IsSeatChanged
        {
            get
            {
                return Seat != OriginalSeat;
            }
        }

        //returns the top level parent of this detail item
        public CheckDetailItem GetTopLevelParent()
        {
            // Walks up the Parent chain recursively and returns the first line with no Parent,
            // which is this line when it has none. The chain must end in null, or the recursion
            // never stops.
            if (Parent == null)
            {
                return this;
            }
            else
            {
                return Parent.GetTopLevelParent();
            }
        }

        #endregion

        #region Status Bit Operations

        /// <summary>
        /// Eight bytes give 64 flag bits, covering the highest bit index used below, 63.
        /// </summary>
        public const int NumStatusBytes = 8;
        public byte[] Status = new byte[NumStatusBytes];
        public string StatusString
        {
            get
            {
                // Recomputed from Status on each read, so it always reflects the current flags.
                return PostingUtils.ByteArrayToBitsString(Status);
            }
        }

        public bool Flushed { get; set; }

        /// <summary>
        /// This is whether the item will be printed as a previous round item on the next printing.  If this item
        /// is voided or refilled, then it will not be treated as a previous round item, although the DTL_PREV_RND
        /// bit will be set.  So this property exists so that code may check whether the item will be treated as a 
        /// previous round item.
        /// </summary>
        public bool TreatAsPreviousRound { get; set; }

        /// <summary>
        /// Specifies that a void of this item must require the previous round void privilege, that is, the item is 
        /// in a previous round and the user has the "Do not require Prv Rnd prin for check items" privilege.
        /// </summary>
        public bool VoidRequiresPreviousRoundVoidPrivilege
        {
            get
            {
                return _voidRequiresPreviousRoundVoidPrivilege;
            }

            set
            {
                _voidRequiresPreviousRoundVoidPrivilege = value;
            }
        }

        /// <summary>
        /// We need to mark this item as an item that is being voided and retendered, when
        /// changing partial voids.  Since the PrevRnd flag is cloned onto both partial
        /// void items in order to treat them as one item, we need to know which of the
        /// two items is the real one.
        /// </summary>
        internal bool PartialVoidRemainder { get; set; }

        /// <summary>
        /// A plain property, not a Status bit. MakeVoidEdit clears it together with LastRnd, and
        /// CopyFrom copies both only when KeepRoundInformation is set.
        /// </summary>
        public bool PrevRnd { get; set; }

        public bool LastRnd { get; set; }

        public bool RefilledThisRound { get; set; }

        private bool _voidRequiresPreviousRoundVoidPrivilege;

        /// <summary>
        /// These type tests gate the shared-bit flags below, where one bit, such as bit 7, means a
        /// different flag depending on DetailType.
        /// </summary>
        public bool IsMi
        {
            get
            {
                return DetailType == DtlType.DtlMiType;
            }
        }
        public bool IsDsc
        {
            get
            {
                return DetailType == DtlType.DtlDscType;
            }
        }
        public bool IsSvc
        {
            get
            {
                return DetailType == DtlType.DtlSvcType;
            }
        }
        public bool IsTnd
        {
            get
            {
                return DetailType == DtlType.DtlTmedType;
            }
        }
        public bool IsCa
        {
            get
            {
                return DetailType == DtlType.Change;
            }
        }

        /// <summary>
        /// Values restart in each group, so names from different groups share numbers:
        /// DTL_TMED_RECEIPT, DTL_TTLS_PRORATE, DTL_REF_NORMAL and EXT_DD_ENCRYPT are all 0. Members
        /// after an explicit value count up from it, so DTL_TMED_SVC_TTL and EXT_PROPERTY_ENCRYPT
        /// are both 6, and DTL_CA_AUTH_AND_PAYED is 4.
        /// </summary>
        public enum StatusValue
        {
            DTL_TMED_RECEIPT = 0,
            DTL_TMED_LOAN,
            DTL_TMED_PICKUP,
            DTL_TMED_CHANGE = 5,
            DTL_TMED_SVC_TTL,

            DTL_TTLS_PRORATE = 0,
            DTL_TTLS_TXEX,

            DTL_CA_REG_AUTH = 1,
            DTL_CA_MANUAL_AUTH,
            DTL_CA_INIT_AUTH,
            DTL_CA_AUTH_AND_PAYED,

            DTL_REF_NORMAL = 0,
            DTL_REF_PRICE,
            REF_SAVE_PLAIN_TEXT,
            REF_MASK_REFERENCE_VALUE,

            EXT_DD_ENCRYPT = 0,
            EXT_DD_INCLUDE_IN_BATCH,
            EXT_PAYMENT_EXECUTED,
            EXT_VOUCHER_USED_FOR_PAYMENT,
            EXT_CONFIGURABLE_DETAIL,
            EXT_AUTH_REVERSED,
            EXT_PROPERTY_ENCRYPT,

        }


        /// <summary>
        /// Each flag property reads or writes one Status bit by index through BitUtils. The flag
        /// therefore travels with the array when CopyFrom clones it and shows up in StatusString.
        /// </summary>
        public bool Nlu
        {
            get
            {
                return BitUtils.CheckBit(Status, 2);
            }
            set
            {
                BitUtils.SetBitValue(Status, 2, value);
            }
        }
        public bool Return
        {
            get
            {
                return BitUtils.CheckBit(Status, 3);
            }
            set
            {
                BitUtils.SetBitValue(Status, 3, value);
            }
        }
        /// <summary>
        /// Bit 4. ReverseSigns toggles it, and IsDirectVoid combines it with LineNumVoid.
        /// </summary>
        public bool Void
        {
            get
            {
                return BitUtils.CheckBit(Status, 4);
            }
            set
            {
                BitUtils.SetBitValue(Status, 4, value);
            }
        }
        public bool Preset
        {
            get
            {
                return BitUtils.CheckBit(Status, 5);
            }
            set
            {
                BitUtils.SetBitValue(Status, 5, value);
            }
        }
        public bool Cond2
        {
            get
            {
                return BitUtils.CheckBit(Status, 6);
            }
            set
            {
                BitUtils.SetBitValue(Status, 6, value);
            }
        }
        /// <summary>
        /// Bit 7 is shared by Cond1, ItemDsc and ChrgTip. Each getter also checks DetailType, but
        /// each setter writes the bit whatever the type, so setting ItemDsc on a menu item line
        /// makes Cond1 read true. StatusExtraValue writes the same bit.
        /// </summary>
        public bool Cond1
        {
            get
            {
                return IsMi && BitUtils.CheckBit(Status, 7);
            }
            set
            {
                BitUtils.SetBitValue(Status, 7, value);
            }
        }
        public bool ItemDsc
        {
            get
            {
                return IsDsc && BitUtils.CheckBit(Status, 7);
            }
            set
            {
                BitUtils.SetBitValue(Status, 7, value);
            }
        }
        public bool ChrgTip
        {
            get
            {
                return IsSvc && BitUtils.CheckBit(Status, 7);
            }
            set
            {
                BitUtils.SetBitValue(Status, 7, value);
            }
        }
        /// <summary>
        /// Bit 9. MakeVoidEdit and SetVoidEditFlags set it, and ClearVoidEditFlags clears it.
        /// </summary>
        public bool LineNumVoid
        {
            get
            {
                return BitUtils.CheckBit(Status, 9);
            }
            set
            {
                BitUtils.SetBitValue(Status, 9, value);
            }
        }
        public bool PriceOverride
        {
            get
            {
                return BitUtils.CheckBit(Status, 10);
            }
            set
            {
                BitUtils.SetBitValue(Status, 10, value);
            }
        }
        public bool SkuEntry
        {
            get
            {
                return BitUtils.CheckBit(Status, 11);
            }
            set
            {
                BitUtils.SetBitValue(Status, 11, value);
            }
        }
        public bool ManEntered
        {
            get
            {
                return BitUtils.CheckBit(Status, 12);
            }
            set
            {
                BitUtils.SetBitValue(Status, 12, value);
            }
        }
        public bool ItemFromLds
        {
            get
            {
                return BitUtils.CheckBit(Status, 15);
            }
            set
            {
                BitUtils.SetBitValue(Status, 15, value);
            }
        }
        public bool TaxExempt
        {
            get
            {
                return BitUtils.CheckBit(Status, 16);
            }
            set
            {
                BitUtils.SetBitValue(Status, 16, value);
            }
        }
        /// <summary>
        /// Bit 17. ClearVoidEditFlags clears it; neither void-edit setter in this class sets it.
        /// </summary>
        public bool CurrentRndVoid
        {
            get
            {
                return BitUtils.CheckBit(Status, 17);
            }
            set
            {
                BitUtils.SetBitValue(Status, 17, value);
            }
        }
        public bool LiVoidNotAllowed
        {
            get
            {
                return BitUtils.CheckBit(Status, 18);
            }
            set
            {
                BitUtils.SetBitValue(Status, 18, value);
            }
        }
        public bool LByLCustRcpt
        {
            get
            {
                return BitUtils.CheckBit(Status, 19);
            }
            set
            {
                BitUtils.SetBitValue(Status, 19, value);
            }
        }
        public bool AuthProcessed
        {
            get
            {
                return BitUtils.CheckBit(Status, 20);
            }
            set
            {
                BitUtils.SetBitValue(Status, 20, value);
            }
        }
        public bool NaLdsItem
        {
            get
            {
                return BitUtils.CheckBit(Status, 21);
            }
            set
            {
                BitUtils.SetBitValue(Status, 21, value);
            }
        }
        /// <summary>
        /// Bit 22 is shared with ThaiInvoice. The getters split it between change and tender lines,
        /// while either setter writes the same bit.
        /// </summary>
        public bool CaNoVoucherReqd
        {
            get
            {
                return IsCa && BitUtils.CheckBit(Status, 22);
            }
            set
            {
                BitUtils.SetBitValue(Status, 22, value);
            }
        }
        public bool ThaiInvoice
        {
            get
            {
                return IsTnd && BitUtils.CheckBit(Status, 22);
            }
            set
            {
                BitUtils.SetBitValue(Status, 22, value);
            }
        }
        /// <summary>
        /// Bit 23 is shared with ThaiAccount, which is read only on tender lines, while this flag
        /// is read only on menu item lines.
        /// </summary>
        public bool RequiredCondiment
        {
            get
            {
                return IsMi && BitUtils.CheckBit(Status, 23);
            }
            set
            {
                BitUtils.SetBitValue(Status, 23, value);
            }
        }
        public bool ThaiAccount
        {
            get
            {
                return IsTnd && BitUtils.CheckBit(Status, 23);
            }
            set
            {
                BitUtils.SetBitValue(Status, 23, value);
            }
        }
        /// <summary>
        /// Bit 24 is shared with CaAvailBalance, which is read only on change lines.
        /// </summary>
        public bool PriceFromBarcode
        {
            get
            {
                return IsMi && BitUtils.CheckBit(Status, 24);
            }
            set
            {
                BitUtils.SetBitValue(Status, 24, value);
            }
        }
        public bool CaAvailBalance
        {
            get
            {
                return IsCa && BitUtils.CheckBit(Status, 24);
            }
            set
            {
                BitUtils.SetBitValue(Status, 24, value);
            }
        }
        public bool PriceFromNluFile
        {
            get
            {
                return BitUtils.CheckBit(Status, 25);
            }
            set
            {
                BitUtils.SetBitValue(Status, 25, value);
            }
        }

        /// <summary>
        /// Not stored in Status. A base line never holds and ignores writes, so only an override
        /// gives this flag meaning.
        /// </summary>
        public virtual bool MiHold
        {
            get
            {
                return false;
            }
            set
            {
            }
        }

        /// <summary>
        /// Bit 27 is shared with CondimentSubstituted, which is read only on menu item lines, while
        /// this flag is read only on tender lines.
        /// </summary>
        public bool TmedDummyCaEntry
        {
            get
            {
                return IsTnd && BitUtils.CheckBit(Status, 27);
            }
            set
            {
                BitUtils.SetBitValue(Status, 27, value);
            }
        }

        public bool CondimentSubstituted
        {
            get
            {
                return IsMi && BitUtils.CheckBit(Status, 27);
            }
            set
            {
                BitUtils.SetBitValue(Status, 27, value);
            }
        }

        public bool BvgAftPrompt
        {
            get
            {
                return BitUtils.CheckBit(Status, 28);
            }
            set
            {
                BitUtils.SetBitValue(Status, 28, value);
            }
        }

        /// <summary>
        /// Bit 29, stored separately from the IsSharable hook, which is false in the base class.
        /// </summary>
        public bool Shared
        {
            get
            {
                return BitUtils.CheckBit(Status, 29);
            }
            set
            {
                BitUtils.SetBitValue(Status, 29, value);
            }
        }

        public bool FromCourseNlu
        {
            get
            {
                return BitUtils.CheckBit(Status, 30);
            }
            set
            {
                BitUtils.SetBitValue(Status, 30, value);
            }
        }

        public bool BaseConsolParentWCond
        {
            get
            {
                return BitUtils.CheckBit(Status, 31);
            }
            set
            {
                BitUtils.SetBitValue(Status, 31, value);
            }
        }
        /// <summary>
        /// Bits 32 to 37 hold the six Usvc flags, one bit each.
        /// </summary>
        public bool UsvcTender
        {
            get
            {
                return BitUtils.CheckBit(Status, 32);
            }
            set
            {
                BitUtils.SetBitValue(Status, 32, value);
            }
        }
        public bool UsvcAuth
        {
            get
            {
                return BitUtils.CheckBit(Status, 33);
            }
            set
            {
                BitUtils.SetBitValue(Status, 33, value);
            }
        }
        public bool UsvcIssue
        {
            get
            {
                return BitUtils.CheckBit(Status, 34);
            }
            set
            {
                BitUtils.SetBitValue(Status, 34, value);
            }
        }
        public bool UsvcActivate
        {
            get
            {
                return BitUtils.CheckBit(Status, 35);
            }
            set
            {
                BitUtils.SetBitValue(Status, 35, value);
            }
        }
        public bool UsvcReload
        {
            get
            {
                return BitUtils.CheckBit(Status, 36);
            }
            set
            {
                BitUtils.SetBitValue(Status, 36, value);
            }
        }
        public bool UsvcBatch
        {
            get
            {
                return BitUtils.CheckBit(Status, 37);
            }
            set
            {
                BitUtils.SetBitValue(Status, 37, value);
            }
        }
        public bool MiOverideParentKdsCourse
        {
            get
            {
                return BitUtils.CheckBit(Status, 38);
            }
            set
            {
                BitUtils.SetBitValue(Status, 38, value);
            }
        }
        public bool JapaneseTax
        {
            get
            {
                return BitUtils.CheckBit(Status, 39);
            }
            set
            {
                BitUtils.SetBitValue(Status, 39, value);
            }
        }

        public bool ExplicitAuth
        {
            get
            {
                return BitUtils.CheckBit(Status, 40);
            }
            set
            {
                BitUtils.SetBitValue(Status, 40, value);
            }
        }

        public bool AutoDiscount
        {
            get
            {
                return BitUtils.CheckBit(Status, 41);
            }
            set
            {
                BitUtils.SetBitValue(Status, 41, value);
            }
        }

        public bool SalesCountTrueCount
        {
            get
            {
                return BitUtils.CheckBit(Status, 42);
            }
            set
            {
                BitUtils.SetBitValue(Status, 42, value);
            }
        }

        public bool DiscountCoupon
        {
            get
            {
                return BitUtils.CheckBit(Status, 43);
            }
            set
            {
                BitUtils.SetBitValue(Status, 43, value);
            }
        }

        public bool IsDefault
        {
            get
            {
                return BitUtils.CheckBit(Status, 44);
            }
            set
            {
                BitUtils.SetBitValue(Status, 44, value);
            }
        }

        public bool AtDefaultSettings
        {
            get
            {
                return BitUtils.CheckBit(Status, 45);
            }
            set
            {
                BitUtils.SetBitValue(Status, 45, value);
            }
        }

        public bool IsDefaultReplacement
        {
            get
            {
                return BitUtils.CheckBit(Status, 46);
            }
            set
            {
                BitUtils.SetBitValue(Status, 46, value);
            }
        }

        public bool BarcodeEntry
        {
            get
            {
                return BitUtils.CheckBit(Status, 47);
            }
            set
            {
                BitUtils.SetBitValue(Status, 47, value);
            }
        }
        public bool ManualCondimentEntry
        {
            get
            {
                return BitUtils.CheckBit(Status, 48);
            }
            set
            {
                BitUtils.SetBitValue(Status, 48, value);
            }
        }

        public bool CountManuallyEntered
        {
            get
            {
                return BitUtils.CheckBit(Status, 49);
            }
            set
            {
                BitUtils.SetBitValue(Status, 49, value);
            }
        }

        public bool DisplayWhenInDefaultState
        {
            get
            {
                return BitUtils.CheckBit(Status, 50);
            }
            set
            {
                BitUtils.SetBitValue(Status, 50, value);
            }
        }

        public bool Reprocess
        {
            get
            {
                return BitUtils.CheckBit(Status, 51);
            }
            set
            {
                BitUtils.SetBitValue(Status, 51, value);
            }
        }

        internal bool Autogenerated
        {
            get
            {
                return BitUtils.CheckBit(Status, 52);
            }
            set
            {
                BitUtils.SetBitValue(Status, 52, value);
            }
        }

        /// <summary>
        /// If true, then when the combo meal parent is being added to a check, all locations
        /// will search for the items that make up the display to which the selection was applied,
        /// and will multiply their price a sales count by the percent/amount of the combo meal.  If any
        /// of the items don't exist on the check (because this is a different location), then
        /// the parent will add the required items when the item is added to the check.
        /// </summary>
        internal bool ComboMealPriceRollup
        {
            get
            {
                return BitUtils.CheckBit(Status, 53);
            }
            set
            {
                BitUtils.SetBitValue(Status, 53, value);
            }
        }

        /// <summary>
        /// A large majority of places need to show (or, in a few cases, hide) combo meal sides that
        /// exist on the check, and only want to show one row for each combo meal.  This
        /// controls which side item on the check we want to reference when displaying
        /// a combo meal.
        /// </summary>
        internal bool ComboMealPricedSidesOnlyOnGuestCheck
        {
            get
            {
                return BitUtils.CheckBit(Status, 54);
            }
            set
            {
                BitUtils.SetBitValue(Status, 54, value);
            }
        }

        internal bool CondimentsFree
        {
            get
            {
                return BitUtils.CheckBit(Status, 55);
            }
            set
            {
                BitUtils.SetBitValue(Status, 55, value);
            }
        }

        internal bool ComboSideDiscountable
        {
            get
            {
                return BitUtils.CheckBit(Status, 56);
            }
            set
            {
                BitUtils.SetBitValue(Status, 56, value);
            }
        }

        internal bool ComboSideResizable
        {
            get
            {
                return BitUtils.CheckBit(Status, 57);
            }
            set
            {
                BitUtils.SetBitValue(Status, 57, value);
            }
        }


        public bool NotVoidable
        {
            get
            {
                return BitUtils.CheckBit(Status, 58);
            }
            set
            {
                BitUtils.SetBitValue(Status, 58, value);
            }
        }

        public bool NonTaxable
        {
            get
            {
                return BitUtils.CheckBit(Status, 59);
            }
            set
            {
                BitUtils.SetBitValue(Status, 59, value);
            }
        }

        /// <summary>
        /// If void was issued by an internal function (void all round, eod, etc.) instead of by a user, this
        /// flag is set to true.
        /// </summary>
        public bool SystemVoid
        {
            // Bit 60. SetSystemVoidFlag writes it on a line and on its whole flattened tree.
            get
            {
                return BitUtils.CheckBit(Status, 60);
            }
            set
            {
                BitUtils.SetBitValue(Status, 60, value);
            }
        }

        public bool ApprovedAtMinAmountCheck
        {
            get
            {
                return BitUtils.CheckBit(Status, 61);
            }
            set
            {
                BitUtils.SetBitValue(Status, 61, value);
            }
        }

        public bool FilteringActive
        {
            get
            {
                return BitUtils.CheckBit(Status, 62);
            }
            set
            {
                BitUtils.SetBitValue(Status, 62, value);
            }
        }

        public bool FulfillmentMethodFee
        {
            get
            {
                return BitUtils.CheckBit(Status, 63);
            }
            set
            {
                BitUtils.SetBitValue(Status, 63, value);
            }
        }

        #region Custom Special Values For Certain Bits

        /// <summary>
        /// Packs bits 7, 6 and 5 into a number from 0 to 7, with bit 7 worth 1, bit 6 worth 2 and
        /// bit 5 worth 4. Example: bits 7 and 5 set read as 5. Unlike Cond1 and the other bit-7
        /// getters, it does not check DetailType, and writing it overwrites Cond2 and Preset.
        /// </summary>
        public int StatusExtraValue
        {
            get
            {
                int val = 0;

                if (BitUtils.CheckBit(Status, 7))
                    val += 1;
                if (BitUtils.CheckBit(Status, 6))
                    val += 2;
                if (BitUtils.CheckBit(Status, 5))
                    val += 4;

                return val;
            }

            set
            {
                // Only the low three bits of value are used, so writing 6 clears bit 7 and sets
                // bits 6 and 5, and writing 9 stores the same as 1.
                BitUtils.SetBitValue(Status, 7, ((value & 0x01) != 0));
                BitUtils.SetBitValue(Status, 6, ((value & 0x02) != 0));
                BitUtils.SetBitValue(Status, 5, ((value & 0x04) != 0));
            }
        }

        /// <summary>
        /// Reads Numerator / Denominator, or 0 when Denominator is 0, so a plain whole count with
        /// no fraction reads as 0 here rather than as SalesCount. Example: 3 over 2 reads 1.5.
        /// Writing splits the decimal back into the two fields through MathUtils.DecimalToFraction.
        /// </summary>
        public decimal DecimalSalesCount
        {
            get
            {
                if (Denominator == 0)
                {
                    return 0;
                }

                return (decimal)Numerator / (decimal)Denominator;
            }

            set
            {
                MathUtils.DecimalToFraction(value, out Numerator, out Denominator);
            }
        }

        /// <summary>
        /// IsDecimalQuantity compares this against the absolute fractional count.
        /// </summary>
        public int AbsoluteSalesCount
        {
            get { return Math.Abs(SalesCount); }
        }

        internal decimal AbsoluteDecimalSalesCount
        {
            get { return Math.Abs(DecimalSalesCount); }
        }

        /// <summary>
        /// True only for a real fraction that differs from the whole count. Example: Numerator 3
        /// over Denominator 2 with SalesCount 1 gives 1.5, which is not 1, so true. 2 over 1 with
        /// SalesCount 2 gives false, and Denominator 0 reads 0, which is also false.
        /// </summary>
        internal bool IsDecimalQuantity
        {
            get { return AbsoluteDecimalSalesCount != 0 && AbsoluteDecimalSalesCount != AbsoluteSalesCount; }
        }

        #endregion
        #endregion

        #region Properties

        /// <summary>
        /// Child lists walked by GetFlattenedList and its variants. Both start empty, and CopyFrom
        /// does not copy them.
        /// </summary>
        public DbReferenceEntryList ReferenceEntries = new DbReferenceEntryList();
        public DbExtensibilityDataDetailList ExtensibilityData = new DbExtensibilityDataDetailList();

        #endregion

        public string KDSOrderID = string.Empty;

        // Used by FSD, POS shouldn't use this
        public bool CanDisplay = true;

        // Do not write or read this directly, use one of the helper classes or transdtlseat taxesrefilled.
        // The dictionary tax details object keeps all of the tax detail rate information and calculated values
        // for each rate, with the correct keys.
        internal DetailTaxDataPerRate TaxDataPerRate = new DetailTaxDataPerRate();
    }
}
