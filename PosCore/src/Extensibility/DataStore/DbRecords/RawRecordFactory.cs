/*
 * Turns raw data-store rows into the typed record objects of the DbRecords layer, with one
 * internal static factory class per row kind. Every Create method takes the same path. If the
 * caller already holds a raw row of the matching RawRecords type, that row is used as it is.
 * Otherwise the row is fetched from the DataStoreClient by its ID, and a failed lookup throws
 * DataStoreFailedException with PartNotFound and the row's RawFileType. The chosen row is then
 * copied field by field into a new record, with selected columns wrapped in DbKey or Bits types;
 * no state is kept between factories or calls.
 */
namespace Elmetor.PosCore.Extensibility.DataStore.DbRecords
{
    /// <summary>
    /// Builds a Check from a CHECKS row. It copies the whole header of a check: keys, employees and
    /// workstations, open and close times, link fields to related checks, money totals, and pickup
    /// and delivery times.
    /// </summary>
    internal class CheckFactory
    {
        /// <summary>
        /// source takes priority over checkID. When source is a CHECKS row, checkID is not read and
        /// ds is never used, so a caller that already holds the row avoids a lookup. Any other
        /// source, including null, falls through to Find_CHECKS_By_CheckID. The result is always a
        /// new Check, never the raw row itself.
        /// </summary>
        internal static Check Create(DataStoreClient ds, long checkID, object source)
        {
            // output is created before the row is known. On a failed lookup it is simply dropped
            // when the exception leaves the method.
            Check output = new Check();
            // Starts as null so the else-if can assign it inside its condition. Every path that
            // reaches the copy below leaves it non-null.
            Elmetor.PosCore.Extensibility.DataStore.RawRecords.CHECKS sourceRow = null;
            // This is a type test, not a cast. A source of any other type, or null, is treated as
            // a request to look the row up by ID rather than as an error.
            if (source is Elmetor.PosCore.Extensibility.DataStore.RawRecords.CHECKS)
            {
                sourceRow = (Elmetor.PosCore.Extensibility.DataStore.RawRecords.CHECKS)source;
            }
            else if ((sourceRow = ds.Find_CHECKS_By_CheckID(checkID)) == null)
            {
                // Reached only when source was not a CHECKS row and the lookup returned null. The
                // literal names the lookup call, and the ID value is appended to it: a checkID of
                // 42 gives a message ending in "called with 42".
                string message = "'Find_CHECKS_By_CheckID( checkID )' called with " + checkID;
                // PartNotFound together with RawFileType.CHECKS tells the caller which table had
                // no matching row. Nothing is returned on this path.
                throw new DataStoreFailedException(DataStoreStatus.PartNotFound, message, RawFileType.CHECKS);
            }
            // From here each line copies one column of sourceRow into output. CheckID, RevCtrID
            // and OrdTypeID are wrapped in DbKey types, while ID-like columns such as EmployeeID,
            // WorkstationID and DiningTableID are assigned unwrapped. The wrapping chosen on each
            // line has to match the property type declared on Check.
            output.CheckID = new DbKey.CheckID(sourceRow.CheckID);
            output.RevCtrID = new DbKey.RevCtrID(sourceRow.RevCtrID);
            output.CheckNumber = sourceRow.CheckNumber;
            output.Guid = sourceRow.Guid;
            output.Covers = sourceRow.Covers;
            output.DiningTableID = sourceRow.DiningTableID;
            output.EmployeeID = sourceRow.EmployeeID;
			output.CashierID = sourceRow.CashierID;
            output.WorkstationID = sourceRow.WorkstationID;
            output.AutofireWorkstationID = sourceRow.AutofireWorkstationID;
            output.CheckOpen = sourceRow.CheckOpen;
            output.TableOpen = sourceRow.TableOpen;
            output.CheckClose = sourceRow.CheckClose;
            output.FirstPrint = sourceRow.FirstPrint;
            output.Fire = sourceRow.Fire;
            output.AutofireRevCtrID = sourceRow.AutofireRevCtrID;
            output.AutofireTendMedID = sourceRow.AutofireTendMedID;
            output.AutofirePrinterMask = sourceRow.AutofirePrinterMask;
            // The AddedTo, SplitFrom and ReopenedFrom/To fields carry the numbers of related
            // checks. Their GUID counterparts are copied further down, and both forms are passed
            // through without being compared.
            output.AddedToRevCtrID = sourceRow.AddedToRevCtrID;
            output.SplitFromRevCtrID = sourceRow.SplitFromRevCtrID;
            output.AddedToCheckNum = sourceRow.AddedToCheckNum;
            output.SplitFromCheckNum = sourceRow.SplitFromCheckNum;
            output.ReopenedFromCheckNum = sourceRow.ReopenedFromCheckNum;
            output.ReopenedToCheckNum = sourceRow.ReopenedToCheckNum;
            // Status is the one CHECKS column wrapped in Bits in this factory, so Check.Status
            // reads as a bit set built from the raw value.
            output.Status = new Bits(sourceRow.Status);
            output.ClosedSeat = sourceRow.ClosedSeat;
            output.PrintedSeat = sourceRow.PrintedSeat;
            output.ServingPeriodID = sourceRow.ServingPeriodID;
            output.ServingPeriodTaxMask = sourceRow.ServingPeriodTaxMask;
            output.GroupNum = sourceRow.GroupNum;
            output.OrdTypeID = new DbKey.OrdTypeID(sourceRow.OrdTypeID);
            output.AddedIn = sourceRow.AddedIn;
            output.SplitOut = sourceRow.SplitOut;
            output.LineFind = sourceRow.LineFind;
            output.PageNumber = sourceRow.PageNumber;
            output.PrintCount = sourceRow.PrintCount;
            output.AlternateID = sourceRow.AlternateID;
            // The money columns, SubTotal through MaxTotal, are copied as stored. No total is
            // recomputed or checked against the detail rows here.
            output.SubTotal = sourceRow.SubTotal;
            output.Tax = sourceRow.Tax;
            output.AutoGratuity = sourceRow.AutoGratuity;
            output.Other = sourceRow.Other;
            output.Payment = sourceRow.Payment;
            output.Due = sourceRow.Due;
            output.Deposit = sourceRow.Deposit;
            output.MaxTotal = sourceRow.MaxTotal;
            output.LastWorkstationID = sourceRow.LastWorkstationID;
            output.LangID = sourceRow.LangID;
            output.CloseStatus = sourceRow.CloseStatus;
            // UserCustomData, and CheckDetailData further down, are assigned straight from the
            // row, so output holds whatever sourceRow holds at this moment.
            output.UserCustomData = sourceRow.UserCustomData;
            output.CheckPostingTime = sourceRow.CheckPostingTime;
            output.Version = sourceRow.Version;
            output.KdsOrderID = sourceRow.KdsOrderID;
            output.BarcodeEditCount = sourceRow.BarcodeEditCount;
            output.GiftReceiptCount = sourceRow.GiftReceiptCount;
            output.TaxByCheck = sourceRow.TaxByCheck;
            output.TaxCollected = sourceRow.TaxCollected;
            output.RoundNumber = sourceRow.RoundNumber;
            output.RoundGuid = sourceRow.RoundGuid;
            output.PostingServingPeriodID = sourceRow.PostingServingPeriodID;
            output.ReopenedToCheckGuid = sourceRow.ReopenedToCheckGuid;
            output.ReopenedFromCheckGuid = sourceRow.ReopenedFromCheckGuid;
            output.AddedToCheckGuid = sourceRow.AddedToCheckGuid;
            output.SplitFromCheckGuid = sourceRow.SplitFromCheckGuid;
            output.PendingAutoDiscount = sourceRow.PendingAutoDiscount;
            // TransferToEmployeeID is wrapped in DbKey.EmployeeID, while EmployeeID, CashierID,
            // LastEmployeeID and DeliveryEmployeeID stay unwrapped. Each choice must match the
            // matching property on Check.
            output.TransferToEmployeeID = new DbKey.EmployeeID(sourceRow.TransferToEmployeeID);
            output.LastEmployeeID = sourceRow.LastEmployeeID;
            output.DetailCount = sourceRow.DetailCount;
            output.CheckDetailData = sourceRow.CheckDetailData;
            output.PrintedRoundNumber = sourceRow.PrintedRoundNumber;
            output.ItemInclusiveTax = sourceRow.ItemInclusiveTax;
            output.TeamID = sourceRow.TeamID;
            output.PickupTime = sourceRow.PickupTime;
            output.GroupEventDefDtlID = sourceRow.GroupEventDefDtlID;
            output.OrdStatusId = sourceRow.OrdStatusId;
            output.OrderMethodObjNum = sourceRow.OrderMethodObjNum;
            output.IntendedPaymentMethod = sourceRow.IntendedPaymentMethod;
            // The Utc pickup and delivery columns are copied with no time-zone conversion, so the
            // values keep the form the row stores them in.
            output.RequestedPickupDateTimeUtc = sourceRow.RequestedPickupDateTimeUtc;
            output.QuotedPickupDateTimeUtc = sourceRow.QuotedPickupDateTimeUtc;
            output.ActualPickupDateTimeUtc = sourceRow.ActualPickupDateTimeUtc;
            output.PickupQuoteTime = sourceRow.PickupQuoteTime;
            output.PickupQuoteType = sourceRow.PickupQuoteType;
            output.RequestedDeliveryDateTimeUtc = sourceRow.RequestedDeliveryDateTimeUtc;
            output.QuotedDeliveryDateTimeUtc = sourceRow.QuotedDeliveryDateTimeUtc;
            output.ActualDeliveryDateTimeUtc = sourceRow.ActualDeliveryDateTimeUtc;
            output.DeliveryQuoteTime = sourceRow.DeliveryQuoteTime;
            output.DeliveryQuoteType = sourceRow.DeliveryQuoteType;
            output.PickupPersonArrivalDateTimeUtc = sourceRow.PickupPersonArrivalDateTimeUtc;
            output.OrderConfirmedDateTimeUtc = sourceRow.OrderConfirmedDateTimeUtc;
            output.DeliveryEmployeeID = sourceRow.DeliveryEmployeeID;
            return output;
        }
    }
    /// <summary>
    /// Builds a CheckDetailItem from a CHECK_DETAIL row. It carries the line's place in its check
    /// (CheckID and DetailIndex), its type and status, its counts and totals, and its link fields.
    /// </summary>
    internal class CheckDetailItemFactory
    {
        /// <summary>
        /// Same contract as CheckFactory.Create. A CHECK_DETAIL source wins and checkDetailID is
        /// then unused; otherwise the row is looked up by checkDetailID, and a miss throws
        /// PartNotFound for RawFileType.CHECK_DETAIL.
        /// </summary>
        internal static CheckDetailItem Create(DataStoreClient ds, long checkDetailID, object source)
        {
            CheckDetailItem output = new CheckDetailItem();
			Elmetor.PosCore.Extensibility.DataStore.RawRecords.CHECK_DETAIL sourceRow = null;
            if (source is Elmetor.PosCore.Extensibility.DataStore.RawRecords.CHECK_DETAIL)
            {
				sourceRow = (Elmetor.PosCore.Extensibility.DataStore.RawRecords.CHECK_DETAIL)source;
            }
			else if ((sourceRow = ds.Find_CHECK_DETAIL_By_CheckDetailID(checkDetailID)) == null)
            {
                // The message carries the literal lookup name followed by the ID that found
                // nothing, the same shape every factory here uses.
                string message = "'Find_CHECK_DETAIL_By_CheckDetailID( checkDetailID )' called with " + checkDetailID;
				throw new DataStoreFailedException(DataStoreStatus.PartNotFound, message, RawFileType.CHECK_DETAIL);
            }
            // Only CheckID and CheckDetailID get DbKey types in this factory. RevCtrID and
            // EmployeeID are copied unwrapped, unlike RevCtrID on Check, so the two records do not
            // share one type for that column.
            output.CheckID = new DbKey.CheckID(sourceRow.CheckID);
            output.DetailIndex = sourceRow.DetailIndex;
            output.DetailType = sourceRow.DetailType;
            // Status is copied as the raw value here, not wrapped in Bits as it is on Check.
            output.Status = sourceRow.Status;
            output.Seat = sourceRow.Seat;
            output.RevCtrID = sourceRow.RevCtrID;
            output.EmployeeID = sourceRow.EmployeeID;
            output.SalesCount = sourceRow.SalesCount;
            output.Total = sourceRow.Total;
            // VoidLink, DetailLink, ParentDetailLink, KdsDetailLink and OwnerDetailLink are copied
            // as raw values. No link is resolved to another record here.
            output.VoidLink = sourceRow.VoidLink;
            // Numerator and Denominator are copied as two separate columns. They are not combined
            // into a value or checked for zero here.
            output.Numerator = sourceRow.Numerator;
            output.Denominator = sourceRow.Denominator;
            output.StoredValueCardID = sourceRow.StoredValueCardID;
            output.StoredValueCardType = sourceRow.StoredValueCardType;
            output.DetailPostingTime = sourceRow.DetailPostingTime;
            output.DetailLink = sourceRow.DetailLink;
            output.TaxForgivenTotal = sourceRow.TaxForgivenTotal;
            output.ParentDetailLink = sourceRow.ParentDetailLink;
            output.RoundNumber = sourceRow.RoundNumber;
            // CheckDetailID is set after most other columns, but the order has no effect, because
            // each assignment reads only sourceRow.
            output.CheckDetailID = new DbKey.CheckDetailID(sourceRow.CheckDetailID);
            output.KdsDetailLink = sourceRow.KdsDetailLink;
            output.KdsOrderID = sourceRow.KdsOrderID;
            output.GuestCount = sourceRow.GuestCount;
            output.ObjectNumber = sourceRow.ObjectNumber;
            output.OwnerDetailLink = sourceRow.OwnerDetailLink;
            return output;
        }
    }
    /// <summary>
    /// Builds a DbCheckDetailOrderDevice, a three-column row that ties a check detail to an order
    /// device index.
    /// </summary>
    internal class DbCheckDetailOrderDeviceFactory
    {
        /// <summary>
        /// Same source-or-lookup flow, keyed by checkDetailOrdDvcID; a miss reports
        /// RawFileType.CHECK_DETAIL_ORDER_DEVICE.
        /// </summary>
        internal static DbCheckDetailOrderDevice Create(DataStoreClient ds, long checkDetailOrdDvcID, object source)
        {
            DbCheckDetailOrderDevice output = new DbCheckDetailOrderDevice();
			Elmetor.PosCore.Extensibility.DataStore.RawRecords.CHECK_DETAIL_ORDER_DEVICE sourceRow = null;
            if (source is Elmetor.PosCore.Extensibility.DataStore.RawRecords.CHECK_DETAIL_ORDER_DEVICE)
            {
				sourceRow = (Elmetor.PosCore.Extensibility.DataStore.RawRecords.CHECK_DETAIL_ORDER_DEVICE)source;
            }
			else if ((sourceRow = ds.Find_CHECK_DETAIL_ORDER_DEVICE_By_CheckDetailOrdDvcID(checkDetailOrdDvcID)) == null)
            {
                string message = "'Find_CHECK_DETAIL_ORDER_DEVICE_By_CheckDetailOrdDvcID( checkDetailOrdDvcID )' called with " + checkDetailOrdDvcID;
				throw new DataStoreFailedException(DataStoreStatus.PartNotFound, message, RawFileType.CHECK_DETAIL_ORDER_DEVICE);
            }
            output.CheckDetailOrdDvcID = new DbKey.CheckDetailOrdDvcID(sourceRow.CheckDetailOrdDvcID);
            // Only the row's own key is wrapped here. CheckDetailID is copied unwrapped, whereas
            // the allocation, PMS total, secure and text factories below wrap it in
            // DbKey.CheckDetailID.
            output.CheckDetailID = sourceRow.CheckDetailID;
            output.OrdDvcIndex = sourceRow.OrdDvcIndex;
            return output;
        }
    }
    /// <summary>
    /// Builds a DbCheckDetailTax, a row that links a check detail to a tax by ID.
    /// </summary>
    internal class DbCheckDetailTaxFactory
    {
        /// <summary>
        /// A CHECK_DETAIL_TAX source is used directly; anything else triggers a lookup by
        /// checkDetailTaxID that throws PartNotFound on a miss.
        /// </summary>
        internal static DbCheckDetailTax Create(DataStoreClient ds, long checkDetailTaxID, object source)
        {
            DbCheckDetailTax output = new DbCheckDetailTax();
			Elmetor.PosCore.Extensibility.DataStore.RawRecords.CHECK_DETAIL_TAX sourceRow = null;
            if (source is Elmetor.PosCore.Extensibility.DataStore.RawRecords.CHECK_DETAIL_TAX)
            {
				sourceRow = (Elmetor.PosCore.Extensibility.DataStore.RawRecords.CHECK_DETAIL_TAX)source;
            }
			else if ((sourceRow = ds.Find_CHECK_DETAIL_TAX_By_CheckDetailTaxID(checkDetailTaxID)) == null)
            {
                string message = "'Find_CHECK_DETAIL_TAX_By_CheckDetailTaxID( checkDetailTaxID )' called with " + checkDetailTaxID;
				throw new DataStoreFailedException(DataStoreStatus.PartNotFound, message, RawFileType.CHECK_DETAIL_TAX);
            }
            output.CheckDetailTaxID = new DbKey.CheckDetailTaxID(sourceRow.CheckDetailTaxID);
            // As with order devices, CheckDetailID and TaxID are copied unwrapped, and only the
            // row key gets a DbKey type.
            output.CheckDetailID = sourceRow.CheckDetailID;
            output.TaxID = sourceRow.TaxID;
            return output;
        }
    }
    /// <summary>
    /// Builds a DbDiscountAllocationDetail, which records how much of a discount line falls on an
    /// item line.
    /// </summary>
    internal class DbDiscountAllocationDetailFactory
    {
        /// <summary>
        /// Same flow; a miss reports RawFileType.DISCOUNT_ALLOC_DETAIL together with the
        /// dscntAllocDtlID in the message.
        /// </summary>
        internal static DbDiscountAllocationDetail Create(DataStoreClient ds, long dscntAllocDtlID, object source)
        {
            DbDiscountAllocationDetail output = new DbDiscountAllocationDetail();
			Elmetor.PosCore.Extensibility.DataStore.RawRecords.DISCOUNT_ALLOC_DETAIL sourceRow = null;
            if (source is Elmetor.PosCore.Extensibility.DataStore.RawRecords.DISCOUNT_ALLOC_DETAIL)
            {
				sourceRow = (Elmetor.PosCore.Extensibility.DataStore.RawRecords.DISCOUNT_ALLOC_DETAIL)source;
            }
			else if ((sourceRow = ds.Find_DISCOUNT_ALLOC_DETAIL_By_DscntAllocDtlID(dscntAllocDtlID)) == null)
            {
                string message = "'Find_DISCOUNT_ALLOC_DETAIL_By_DscntAllocDtlID( dscntAllocDtlID )' called with " + dscntAllocDtlID;
				throw new DataStoreFailedException(DataStoreStatus.PartNotFound, message, RawFileType.DISCOUNT_ALLOC_DETAIL);
            }
            output.DscntAllocDtlID = new DbKey.DscntAllocDtlID(sourceRow.DscntAllocDtlID);
            output.CheckDetailID = new DbKey.CheckDetailID(sourceRow.CheckDetailID);
            // DscntDetailLink and ItemDetailLink are raw link values tying the discount line to
            // the item line. They are copied, not resolved.
            output.DscntDetailLink = sourceRow.DscntDetailLink;
            output.ItemDetailLink = sourceRow.ItemDetailLink;
            output.SubItem = sourceRow.SubItem;
            output.IncludesMITax = sourceRow.IncludesMITax;
            // Amount and InclusiveTax are copied as stored, and nothing here recomputes or checks
            // the allocation.
            output.Amount = sourceRow.Amount;
            output.InclusiveTax = sourceRow.InclusiveTax;
            return output;
        }
    }
    /// <summary>
    /// Builds a DbDiscountItemizerDiscountDetail, a join row between a discount detail and a
    /// discount itemizer. All three of its columns are keys, and all three are wrapped in DbKey
    /// types.
    /// </summary>
    internal class DbDiscountItemizerDiscountDetailFactory
    {
        /// <summary>
        /// A DSCNT_ITMZR_DSCNT_DTL source is used as given; otherwise the row is fetched by
        /// dscntItmzrDscntDtlID, and a miss throws PartNotFound.
        /// </summary>
        internal static DbDiscountItemizerDiscountDetail Create(DataStoreClient ds, long dscntItmzrDscntDtlID, object source)
        {
            DbDiscountItemizerDiscountDetail output = new DbDiscountItemizerDiscountDetail();
			Elmetor.PosCore.Extensibility.DataStore.RawRecords.DSCNT_ITMZR_DSCNT_DTL sourceRow = null;
            if (source is Elmetor.PosCore.Extensibility.DataStore.RawRecords.DSCNT_ITMZR_DSCNT_DTL)
            {
				sourceRow = (Elmetor.PosCore.Extensibility.DataStore.RawRecords.DSCNT_ITMZR_DSCNT_DTL)source;
            }
			else if ((sourceRow = ds.Find_DSCNT_ITMZR_DSCNT_DTL_By_DscntItmzrDscntDtlID(dscntItmzrDscntDtlID)) == null)
            {
                string message = "'Find_DSCNT_ITMZR_DSCNT_DTL_By_DscntItmzrDscntDtlID( dscntItmzrDscntDtlID )' called with " + dscntItmzrDscntDtlID;
				throw new DataStoreFailedException(DataStoreStatus.PartNotFound, message, RawFileType.DSCNT_ITMZR_DSCNT_DTL);
            }
            output.DscntItmzrDscntDtlID = new DbKey.DscntItmzrDscntDtlID(sourceRow.DscntItmzrDscntDtlID);
            output.DscntDtlID = new DbKey.DscntDtlID(sourceRow.DscntDtlID);
            output.DscntItmzrID = new DbKey.DscntItmzrID(sourceRow.DscntItmzrID);
            return output;
        }
    }
    /// <summary>
    /// Builds a DbGuestInformationDetail holding two keys, both wrapped in DbKey types.
    /// </summary>
    internal class DbGuestInformationDetailFactory
    {
        /// <summary>
        /// Same source-or-lookup flow, keyed by guestInfoDtlID, reporting
        /// RawFileType.GUEST_INFORMATION_DETAIL on a miss.
        /// </summary>
        internal static DbGuestInformationDetail Create(DataStoreClient ds, long guestInfoDtlID, object source)
        {
            DbGuestInformationDetail output = new DbGuestInformationDetail();
			Elmetor.PosCore.Extensibility.DataStore.RawRecords.GUEST_INFORMATION_DETAIL sourceRow = null;
            if (source is Elmetor.PosCore.Extensibility.DataStore.RawRecords.GUEST_INFORMATION_DETAIL)
            {
				sourceRow = (Elmetor.PosCore.Extensibility.DataStore.RawRecords.GUEST_INFORMATION_DETAIL)source;
            }
			else if ((sourceRow = ds.Find_GUEST_INFORMATION_DETAIL_By_GuestInfoDtlID(guestInfoDtlID)) == null)
            {
                string message = "'Find_GUEST_INFORMATION_DETAIL_By_GuestInfoDtlID( guestInfoDtlID )' called with " + guestInfoDtlID;
				throw new DataStoreFailedException(DataStoreStatus.PartNotFound, message, RawFileType.GUEST_INFORMATION_DETAIL);
            }
            output.GuestInfoDtlID = new DbKey.GuestInfoDtlID(sourceRow.GuestInfoDtlID);
            output.GuestInfoID = new DbKey.GuestInfoID(sourceRow.GuestInfoID);
            return output;
        }
    }
    /// <summary>
    /// Builds a DbPmsTotalDetail, which pairs a check detail with an indexed total.
    /// </summary>
    internal class DbPmsTotalDetailFactory
    {
        /// <summary>
        /// A PMS_TOTAL_DETAIL source skips the lookup; otherwise pmsTtlDtlID is passed to
        /// Find_PMS_TOTAL_DETAIL_By_PmsTtlDtlID.
        /// </summary>
        internal static DbPmsTotalDetail Create(DataStoreClient ds, long pmsTtlDtlID, object source)
        {
            DbPmsTotalDetail output = new DbPmsTotalDetail();
			Elmetor.PosCore.Extensibility.DataStore.RawRecords.PMS_TOTAL_DETAIL sourceRow = null;
            if (source is Elmetor.PosCore.Extensibility.DataStore.RawRecords.PMS_TOTAL_DETAIL)
            {
				sourceRow = (Elmetor.PosCore.Extensibility.DataStore.RawRecords.PMS_TOTAL_DETAIL)source;
            }
			else if ((sourceRow = ds.Find_PMS_TOTAL_DETAIL_By_PmsTtlDtlID(pmsTtlDtlID)) == null)
            {
                string message = "'Find_PMS_TOTAL_DETAIL_By_PmsTtlDtlID( pmsTtlDtlID )' called with " + pmsTtlDtlID;
				throw new DataStoreFailedException(DataStoreStatus.PartNotFound, message, RawFileType.PMS_TOTAL_DETAIL);
            }
            output.PmsTtlDtlID = new DbKey.PmsTtlDtlID(sourceRow.PmsTtlDtlID);
            output.CheckDetailID = new DbKey.CheckDetailID(sourceRow.CheckDetailID);
            // PmsTtlIndex and Total are copied raw; only the two ID columns above get DbKey types.
            output.PmsTtlIndex = sourceRow.PmsTtlIndex;
            output.Total = sourceRow.Total;
            return output;
        }
    }
    /// <summary>
    /// Builds a DbSecureDetail from a SECURE_DETAIL row tied to a check detail.
    /// </summary>
    internal class DbSecureDetailFactory
    {
        /// <summary>
        /// Same flow, keyed by secureDetailID; a miss reports RawFileType.SECURE_DETAIL.
        /// </summary>
        internal static DbSecureDetail Create(DataStoreClient ds, long secureDetailID, object source)
        {
            DbSecureDetail output = new DbSecureDetail();
			Elmetor.PosCore.Extensibility.DataStore.RawRecords.SECURE_DETAIL sourceRow = null;
            if (source is Elmetor.PosCore.Extensibility.DataStore.RawRecords.SECURE_DETAIL)
            {
				sourceRow = (Elmetor.PosCore.Extensibility.DataStore.RawRecords.SECURE_DETAIL)source;
            }
			else if ((sourceRow = ds.Find_SECURE_DETAIL_By_SecureDetailID(secureDetailID)) == null)
            {
                string message = "'Find_SECURE_DETAIL_By_SecureDetailID( secureDetailID )' called with " + secureDetailID;
				throw new DataStoreFailedException(DataStoreStatus.PartNotFound, message, RawFileType.SECURE_DETAIL);
            }
            output.SecureDetailID = new DbKey.SecureDetailID(sourceRow.SecureDetailID);
            output.CheckDetailID = new DbKey.CheckDetailID(sourceRow.CheckDetailID);
            // PlainData, SecureData and EncryptionKeyID are passed straight through. This factory
            // neither encrypts nor decrypts, so SecureData reaches output in the form the row
            // stores it.
            output.PlainData = sourceRow.PlainData;
            output.SecureData = sourceRow.SecureData;
            output.EncryptionKeyID = sourceRow.EncryptionKeyID;
            return output;
        }
    }
    /// <summary>
    /// Builds a DbTeamDetail from a TEAM_DETAIL row with three columns: its key, TeamEmpIndex and
    /// RoleCode.
    /// </summary>
    internal class DbTeamDetailFactory
    {
        /// <summary>
        /// A TEAM_DETAIL source is used directly; otherwise teamDtlID drives the lookup and a miss
        /// throws PartNotFound.
        /// </summary>
        internal static DbTeamDetail Create(DataStoreClient ds, long teamDtlID, object source)
        {
            DbTeamDetail output = new DbTeamDetail();
			Elmetor.PosCore.Extensibility.DataStore.RawRecords.TEAM_DETAIL sourceRow = null;
            if (source is Elmetor.PosCore.Extensibility.DataStore.RawRecords.TEAM_DETAIL)
            {
				sourceRow = (Elmetor.PosCore.Extensibility.DataStore.RawRecords.TEAM_DETAIL)source;
            }
			else if ((sourceRow = ds.Find_TEAM_DETAIL_By_TeamDtlID(teamDtlID)) == null)
            {
                string message = "'Find_TEAM_DETAIL_By_TeamDtlID( teamDtlID )' called with " + teamDtlID;
				throw new DataStoreFailedException(DataStoreStatus.PartNotFound, message, RawFileType.TEAM_DETAIL);
            }
            output.TeamDtlID = new DbKey.TeamDtlID(sourceRow.TeamDtlID);
            output.TeamEmpIndex = sourceRow.TeamEmpIndex;
            output.RoleCode = sourceRow.RoleCode;
            return output;
        }
    }
    /// <summary>
    /// Builds a DbTextDetail, a piece of text attached to a check detail along with its language.
    /// </summary>
    internal class DbTextDetailFactory
    {
        /// <summary>
        /// Same source-or-lookup flow, keyed by textDtlID, reporting RawFileType.TEXT_DETAIL on a
        /// miss.
        /// </summary>
        internal static DbTextDetail Create(DataStoreClient ds, long textDtlID, object source)
        {
            DbTextDetail output = new DbTextDetail();
			Elmetor.PosCore.Extensibility.DataStore.RawRecords.TEXT_DETAIL sourceRow = null;
            if (source is Elmetor.PosCore.Extensibility.DataStore.RawRecords.TEXT_DETAIL)
            {
				sourceRow = (Elmetor.PosCore.Extensibility.DataStore.RawRecords.TEXT_DETAIL)source;
            }
			else if ((sourceRow = ds.Find_TEXT_DETAIL_By_TextDtlID(textDtlID)) == null)
            {
                string message = "'Find_TEXT_DETAIL_By_TextDtlID( textDtlID )' called with " + textDtlID;
				throw new DataStoreFailedException(DataStoreStatus.PartNotFound, message, RawFileType.TEXT_DETAIL);
            }
            output.TextDtlID = new DbKey.TextDtlID(sourceRow.TextDtlID);
            output.CheckDetailID = new DbKey.CheckDetailID(sourceRow.CheckDetailID);
            // Text and LangID are copied together, and the factory does no language selection or
            // fallback.
            output.Text = sourceRow.Text;
            output.LangID = sourceRow.LangID;
            return output;
        }
    }
    /// <summary>
    /// Builds a DbMenuItemDetail, the widest detail record here. It covers the menu item definition
    /// and price, option and print bits, itemizers, costs and weights, tax rates, custom levels,
    /// combo fields and firing times.
    /// </summary>
    internal class DbMenuItemDetailFactory
    {
        /// <summary>
        /// A MENU_ITEM_DETAIL source is used directly; otherwise the row is fetched by
        /// menuItemDtlID, and a miss throws PartNotFound for RawFileType.MENU_ITEM_DETAIL.
        /// </summary>
        internal static DbMenuItemDetail Create(DataStoreClient ds, long menuItemDtlID, object source)
        {
            DbMenuItemDetail output = new DbMenuItemDetail();
			Elmetor.PosCore.Extensibility.DataStore.RawRecords.MENU_ITEM_DETAIL sourceRow = null;
            if (source is Elmetor.PosCore.Extensibility.DataStore.RawRecords.MENU_ITEM_DETAIL)
            {
				sourceRow = (Elmetor.PosCore.Extensibility.DataStore.RawRecords.MENU_ITEM_DETAIL)source;
            }
			else if ((sourceRow = ds.Find_MENU_ITEM_DETAIL_By_MenuItemDtlID(menuItemDtlID)) == null)
            {
                string message = "'Find_MENU_ITEM_DETAIL_By_MenuItemDtlID( menuItemDtlID )' called with " + menuItemDtlID;
				throw new DataStoreFailedException(DataStoreStatus.PartNotFound, message, RawFileType.MENU_ITEM_DETAIL);
            }
            // MenuItemDefID and MenuItemPriceID are copied unwrapped. Of the key-like columns,
            // only MenuItemDtlID and OrderTypeId get DbKey types.
            output.MenuItemDefID = sourceRow.MenuItemDefID;
            output.MenuItemPriceID = sourceRow.MenuItemPriceID;
            // The output property is named AuthEmployeeID but is filled from the row's EmployeeID
            // column. This line is where that mapping happens.
            output.AuthEmployeeID = sourceRow.EmployeeID;
            // OptionBits and PrintOptionBits are wrapped in Bits, the same treatment the discount,
            // service charge and tender factories give their option columns.
            output.OptionBits = new Bits(sourceRow.OptionBits);
            output.NluIndex = sourceRow.NluIndex;
            output.NluNumber = sourceRow.NluNumber;
            output.PrintOptionBits = new Bits(sourceRow.PrintOptionBits);
            output.MainMenuLvlIndex = sourceRow.MainMenuLvlIndex;
            output.SubMenuLvlIndex = sourceRow.SubMenuLvlIndex;
            output.DscntItmzrID = sourceRow.DscntItmzrID;
            output.SvcChgItmzrID = sourceRow.SvcChgItmzrID;
            output.SlsItmzrIndex = sourceRow.SlsItmzrIndex;
            output.PrintGroup = sourceRow.PrintGroup;
            output.PrivilegeLevel = sourceRow.PrivilegeLevel;
            output.RecipeNameID = sourceRow.RecipeNameID;
            output.SluIndex = sourceRow.SluIndex;
            output.VoidReasonID = sourceRow.VoidReasonID;
            output.PrepCost = sourceRow.PrepCost;
            output.Surcharge = sourceRow.Surcharge;
            output.Weight = sourceRow.Weight;
            output.PrepTime = sourceRow.PrepTime;
            output.IsDefault = sourceRow.IsDefault;
            output.RelativeCount = sourceRow.RelativeCount;
            output.DefaultCount = sourceRow.DefaultCount;
            output.TaxRates = sourceRow.TaxRates;
            // Eight numbered pairs of custom level object number and value are copied one by one.
            // HasMoreCustomeLevels, spelled as the column is, is copied after them, and no further
            // levels are read here.
            output.CustomLevelObjNum1 = sourceRow.CustomLevelObjNum1;
            output.CustomLevel1 = sourceRow.CustomLevel1;
            output.CustomLevelObjNum2 = sourceRow.CustomLevelObjNum2;
            output.CustomLevel2 = sourceRow.CustomLevel2;
            output.CustomLevelObjNum3 = sourceRow.CustomLevelObjNum3;
            output.CustomLevel3 = sourceRow.CustomLevel3;
            output.CustomLevelObjNum4 = sourceRow.CustomLevelObjNum4;
            output.CustomLevel4 = sourceRow.CustomLevel4;
            output.CustomLevelObjNum5 = sourceRow.CustomLevelObjNum5;
            output.CustomLevel5 = sourceRow.CustomLevel5;
            output.CustomLevelObjNum6 = sourceRow.CustomLevelObjNum6;
            output.CustomLevel6 = sourceRow.CustomLevel6;
            output.CustomLevelObjNum7 = sourceRow.CustomLevelObjNum7;
            output.CustomLevel7 = sourceRow.CustomLevel7;
            output.CustomLevelObjNum8 = sourceRow.CustomLevelObjNum8;
            output.CustomLevel8 = sourceRow.CustomLevel8;
            output.HasMoreCustomeLevels = sourceRow.HasMoreCustomeLevels;
            output.MenuItemDtlID = new DbKey.MenuItemDtlID(sourceRow.MenuItemDtlID);
            // The combo columns are copied as independent raw values. No combo group or side is
            // looked up or validated here.
            output.ComboGroupObjNum = sourceRow.ComboGroupObjNum;
            output.ComboNum = sourceRow.ComboNum;
            output.ComboSideNum = sourceRow.ComboSideNum;
            output.ComboMealSize = sourceRow.ComboMealSize;
            output.ComboSideID = sourceRow.ComboSideID;
            output.ComboGroupSideObjNum = sourceRow.ComboGroupSideObjNum;
            output.CondimentPrefixType = sourceRow.CondimentPrefixType;
            // OrderTypeId keeps that spelling on both sides, but it is wrapped in DbKey.OrdTypeID,
            // the same key type Check uses for OrdTypeID.
            output.OrderTypeId = new DbKey.OrdTypeID(sourceRow.OrderTypeId);
            output.TareWeight = sourceRow.TareWeight;
            output.RefillDetailID = sourceRow.RefillDetailID;
            output.DefSequenceNum = sourceRow.DefSequenceNum;
            output.AutoFireTime = sourceRow.AutoFireTime;
            output.OrderDeviceSentTime = sourceRow.OrderDeviceSentTime;
            return output;
        }
    }
    /// <summary>
    /// Builds a DbDiscountDetail, the discount-specific part of a check detail: discount ID, option
    /// bits, percentage, tax data and till links.
    /// </summary>
    internal class DbDiscountDetailFactory
    {
        /// <summary>
        /// Same flow, keyed by dscntDtlID; a miss reports RawFileType.DISCOUNT_DETAIL.
        /// </summary>
        internal static DbDiscountDetail Create(DataStoreClient ds, long dscntDtlID, object source)
        {
            DbDiscountDetail output = new DbDiscountDetail();
			Elmetor.PosCore.Extensibility.DataStore.RawRecords.DISCOUNT_DETAIL sourceRow = null;
            if (source is Elmetor.PosCore.Extensibility.DataStore.RawRecords.DISCOUNT_DETAIL)
            {
				sourceRow = (Elmetor.PosCore.Extensibility.DataStore.RawRecords.DISCOUNT_DETAIL)source;
            }
			else if ((sourceRow = ds.Find_DISCOUNT_DETAIL_By_DscntDtlID(dscntDtlID)) == null)
            {
                string message = "'Find_DISCOUNT_DETAIL_By_DscntDtlID( dscntDtlID )' called with " + dscntDtlID;
				throw new DataStoreFailedException(DataStoreStatus.PartNotFound, message, RawFileType.DISCOUNT_DETAIL);
            }
            output.DscntDtlID = new DbKey.DscntDtlID(sourceRow.DscntDtlID);
            output.DscntID = sourceRow.DscntID;
            output.OptionBits = new Bits(sourceRow.OptionBits);
            // Percentage and TempAllocation are copied as stored. No discount amount is derived
            // from them here.
            output.Percentage = sourceRow.Percentage;
            output.PrintOptionBits = new Bits(sourceRow.PrintOptionBits);
            output.PrivilegeLevel = sourceRow.PrivilegeLevel;
            output.TempAllocation = sourceRow.TempAllocation;
            // TillDetailID is wrapped in DbKey.TillDetailID while TillSessionID below stays raw.
            // The service charge and tender factories follow the same split.
            output.TillDetailID = new DbKey.TillDetailID(sourceRow.TillDetailID);
            output.InclusiveTax = sourceRow.InclusiveTax;
            output.TaxRates = sourceRow.TaxRates;
            output.TillSessionID = sourceRow.TillSessionID;
            output.CouponTotal = sourceRow.CouponTotal;
            return output;
        }
    }
    /// <summary>
    /// Builds a DbServiceChargeDetail with the same shape as the discount detail, plus a
    /// VoidReasonID and minus the inclusive tax and coupon columns.
    /// </summary>
    internal class DbServiceChargeDetailFactory
    {
        /// <summary>
        /// A SERVICE_CHARGE_DETAIL source is used directly; otherwise svcChgDtlID drives the
        /// lookup, and a miss throws PartNotFound.
        /// </summary>
        internal static DbServiceChargeDetail Create(DataStoreClient ds, long svcChgDtlID, object source)
        {
            DbServiceChargeDetail output = new DbServiceChargeDetail();
			Elmetor.PosCore.Extensibility.DataStore.RawRecords.SERVICE_CHARGE_DETAIL sourceRow = null;
            if (source is Elmetor.PosCore.Extensibility.DataStore.RawRecords.SERVICE_CHARGE_DETAIL)
            {
				sourceRow = (Elmetor.PosCore.Extensibility.DataStore.RawRecords.SERVICE_CHARGE_DETAIL)source;
            }
			else if ((sourceRow = ds.Find_SERVICE_CHARGE_DETAIL_By_SvcChgDtlID(svcChgDtlID)) == null)
            {
                string message = "'Find_SERVICE_CHARGE_DETAIL_By_SvcChgDtlID( svcChgDtlID )' called with " + svcChgDtlID;
				throw new DataStoreFailedException(DataStoreStatus.PartNotFound, message, RawFileType.SERVICE_CHARGE_DETAIL);
            }
            output.SvcChgDtlID = new DbKey.SvcChgDtlID(sourceRow.SvcChgDtlID);
            output.SvcChgID = sourceRow.SvcChgID;
            output.OptionBits = new Bits(sourceRow.OptionBits);
            output.Percentage = sourceRow.Percentage;
            output.PrintOptionBits = new Bits(sourceRow.PrintOptionBits);
            output.PrivilegeLevel = sourceRow.PrivilegeLevel;
            output.VoidReasonID = sourceRow.VoidReasonID;
            output.TillDetailID = new DbKey.TillDetailID(sourceRow.TillDetailID);
            output.TaxRates = sourceRow.TaxRates;
            output.TillSessionID = sourceRow.TillSessionID;
            return output;
        }
    }
    /// <summary>
    /// Builds a DbTenderMediaDetail, the payment-specific part of a check detail: tender and
    /// currency, tip, option bits, deposit, tax-exempt rates and till links.
    /// </summary>
    internal class DbTenderMediaDetailFactory
    {
        /// <summary>
        /// Same flow, keyed by tendMedDtlID; a miss reports RawFileType.TENDER_MEDIA_DETAIL.
        /// </summary>
        internal static DbTenderMediaDetail Create(DataStoreClient ds, long tendMedDtlID, object source)
        {
            DbTenderMediaDetail output = new DbTenderMediaDetail();
			Elmetor.PosCore.Extensibility.DataStore.RawRecords.TENDER_MEDIA_DETAIL sourceRow = null;
            if (source is Elmetor.PosCore.Extensibility.DataStore.RawRecords.TENDER_MEDIA_DETAIL)
            {
				sourceRow = (Elmetor.PosCore.Extensibility.DataStore.RawRecords.TENDER_MEDIA_DETAIL)source;
            }
			else if ((sourceRow = ds.Find_TENDER_MEDIA_DETAIL_By_TendMedDtlID(tendMedDtlID)) == null)
            {
                string message = "'Find_TENDER_MEDIA_DETAIL_By_TendMedDtlID( tendMedDtlID )' called with " + tendMedDtlID;
				throw new DataStoreFailedException(DataStoreStatus.PartNotFound, message, RawFileType.TENDER_MEDIA_DETAIL);
            }
            output.TendMedDtlID = new DbKey.TendMedDtlID(sourceRow.TendMedDtlID);
            output.TendMedID = sourceRow.TendMedID;
            output.CashierID = sourceRow.CashierID;
            // ChargeTip is copied here and ChargeTipSvcChgNum near the end. They are kept as
            // separate raw values, and no service charge is looked up.
            output.ChargeTip = sourceRow.ChargeTip;
            output.OptionBits = new Bits(sourceRow.OptionBits);
            output.PrintOptionBits = new Bits(sourceRow.PrintOptionBits);
            output.CurrencyID = sourceRow.CurrencyID;
            output.PrivilegeLevel = sourceRow.PrivilegeLevel;
            output.InterfaceIndex = sourceRow.InterfaceIndex;
            output.SignatureGuid = sourceRow.SignatureGuid;
            output.Deposit = sourceRow.Deposit;
            output.ServingPeriodID = sourceRow.ServingPeriodID;
            output.TillDetailID = new DbKey.TillDetailID(sourceRow.TillDetailID);
            output.TaxExemptRates = sourceRow.TaxExemptRates;
            // CurrencyAmount sits beside CurrencyID unconverted. No exchange is applied between it
            // and any check total.
            output.CurrencyAmount = sourceRow.CurrencyAmount;
            output.TillSessionID = sourceRow.TillSessionID;
            output.ChargeTipSvcChgNum = sourceRow.ChargeTipSvcChgNum;
            return output;
        }
    }
    /// <summary>
    /// Builds a DbTimeZone from a TIME_ZONE row: its index, zone value, display name and minute
    /// difference.
    /// </summary>
    internal class DbTimeZoneFactory
    {
        /// <summary>
        /// tzIndex is a long like every other ID here. It is passed straight to
        /// Find_TIME_ZONE_By_TzIndex when source is not a TIME_ZONE row.
        /// </summary>
        internal static DbTimeZone Create(DataStoreClient ds, long tzIndex, object source)
        {
            DbTimeZone output = new DbTimeZone();
			Elmetor.PosCore.Extensibility.DataStore.RawRecords.TIME_ZONE sourceRow = null;
            if (source is Elmetor.PosCore.Extensibility.DataStore.RawRecords.TIME_ZONE)
            {
				sourceRow = (Elmetor.PosCore.Extensibility.DataStore.RawRecords.TIME_ZONE)source;
            }
			else if ((sourceRow = ds.Find_TIME_ZONE_By_TzIndex(tzIndex)) == null)
            {
                string message = "'Find_TIME_ZONE_By_TzIndex( tzIndex )' called with " + tzIndex;
				throw new DataStoreFailedException(DataStoreStatus.PartNotFound, message, RawFileType.TIME_ZONE);
            }
            output.TzIndex = new DbKey.TzIndex(sourceRow.TzIndex);
            output.TimeZone = sourceRow.TimeZone;
            output.DisplayName = sourceRow.DisplayName;
            // MinuteDiff is copied as stored, and no offset is applied to any time by this
            // factory.
            output.MinuteDiff = sourceRow.MinuteDiff;
            return output;
        }
    }
}
