/*
 * Defines in-memory records for data-store tables, one class per table, with public fields that
 * mirror that table's columns and start as empty keys, empty strings, empty lists or zero. Each
 * class has a static ReferencesFile that answers whether a table name belongs to it. Parent
 * records claim the names of the child tables they carry inline as lists or embedded objects.
 * Classes deriving from DbRecordBase expose their object number and name through overrides, so
 * generic code can read them without knowing the concrete type. Option flags are packed into Bits
 * and decoded by read-only properties, and only the tender detail record fills itself from raw
 * records through its Read methods.
 */
using System;
using System.Collections.Generic;
using Elmetor.PosCore.Extensibility.DataStore.RawRecords;


namespace Elmetor.PosCore.Extensibility.DataStore.DbRecords
{
	/// <summary>
	/// Models a tender line on a check: the inherited check detail fields plus tender media
	/// columns, with almost all behaviour flags decoded from OptionBits.
	/// </summary>
	public class DbTenderMediaDetail : CheckDetailItem
	{
		/// <summary>
		/// Holds an empty key until Read(TENDER_MEDIA_DETAIL) replaces it with a key built from the
		/// raw ID.
		/// </summary>
		public DbKey.TendMedDtlID TendMedDtlID = new DbKey.TendMedDtlID();
		public int TendMedID;
		public int CashierID;
		public decimal ChargeTip;
		/// <summary>
		/// The default holds 97 bits, and 97 is the highest index any property below asks for. Read
		/// swaps in a new Bits built from the raw record, so after a read the flags reflect
		/// whatever the stored bits contain.
		/// </summary>
		public Bits OptionBits = new Bits(97);
		/// <summary>
		/// A single-bit set, read only by the TBD property.
		/// </summary>
		public Bits PrintOptionBits = new Bits(1);
		public int CurrencyID;
		public int PrivilegeLevel;
		public int InterfaceIndex;
		public String SignatureGuid;
		public decimal Deposit;
		public long ServingPeriodID;
		public DbKey.TillDetailID TillDetailID = new DbKey.TillDetailID();
		public string TaxExemptRates;
		public decimal CurrencyAmount;
		public int TillSessionID;
		public int ChargeTipSvcChgNum;

		/// <summary>
		/// Each flag property returns one bit and has no setter. Changing a flag means changing the
		/// Bits instance. For example, OpenCashDwr is true exactly when bit 1 of OptionBits is set.
		/// </summary>
		public bool OpenCashDwr { get { return OptionBits.CheckBit(1); } }
		public bool IncSingleFilter { get { return OptionBits.CheckBit(15); } }

		public bool AmtReqd { get { return OptionBits.CheckBit(2); } }
		public bool AllowUseWCurCnv { get { return OptionBits.CheckBit(4); } }
		public bool AllowUseWRecall { get { return OptionBits.CheckBit(7); } }
		public bool PrintCustRcpt { get { return OptionBits.CheckBit(8); } }
		public bool TxexCoupon { get { return OptionBits.CheckBit(14); } }
		public bool ReprintChk { get { return OptionBits.CheckBit(19); } }
		public bool PrintSlsItmzrs { get { return OptionBits.CheckBit(20); } }
		public bool PrintTrailer { get { return OptionBits.CheckBit(22); } }
		public bool PrintChk { get { return OptionBits.CheckBit(23); } }
		public bool ChainOrdr { get { return OptionBits.CheckBit(3); } }
		/// <summary>
		/// Bit 95 sits among low-numbered neighbours. Look up a flag by its bit number, not by
		/// where it appears in this list.
		/// </summary>
		public bool SendOrder { get { return OptionBits.CheckBit(95); } }
		public bool TrailerForFastTrans { get { return OptionBits.CheckBit(28); } }
		public bool PrintSumTtls { get { return OptionBits.CheckBit(21); } }
		public bool AssumePaidInFull { get { return OptionBits.CheckBit(3); } }
		public bool HaloEnabled { get { return OptionBits.CheckBit(18); } }
		public bool PrintMemoChk { get { return OptionBits.CheckBit(13); } }
		public bool PrintSeatChk { get { return OptionBits.CheckBit(14); } }
		public bool PrintFullSeatChk { get { return OptionBits.CheckBit(16); } }
		public bool NoJapanTaxThresh { get { return OptionBits.CheckBit(16); } }
		// PMS
		public bool PmsPostZeroTtl { get { return OptionBits.CheckBit(29); } }
		public bool Pms2RefLines { get { return OptionBits.CheckBit(30); } }
		public bool Pms19RefNum { get { return OptionBits.CheckBit(31); } }
		public bool CallIsl { get { return OptionBits.CheckBit(38); } }
		public bool ReversePmsItmzrs { get { return OptionBits.CheckBit(39); } }
		public bool AllowQuickpay { get { return OptionBits.CheckBit(70); } }
		public bool DoNotNetPmtWChng { get { return OptionBits.CheckBit(32); } }
		public bool SwitchOnPmsFailure { get { return OptionBits.CheckBit(40); } }
		public bool ThaiTaxInvoiceLine { get { return OptionBits.CheckBit(41); } }
		public bool ThaiTaxAccRecLine { get { return OptionBits.CheckBit(42); } }
		public bool EmplMealTip { get { return OptionBits.CheckBit(26); } }
		public bool Mod10Chksum { get { return OptionBits.CheckBit(27); } }
		public bool NoCaVoucher { get { return OptionBits.CheckBit(43); } }
		public bool TipPaid { get { return OptionBits.CheckBit(2); } }
		public bool AutoSvcExmpt { get { return OptionBits.CheckBit(12); } }
		public bool HoldStatPrevItem { get { return OptionBits.CheckBit(1); } }
		public bool ChkExpDate { get { return OptionBits.CheckBit(17); } }
		public bool RefReqd { get { return OptionBits.CheckBit(5); } }
		public bool ValdReqd { get { return OptionBits.CheckBit(6); } }
		public bool EndorsementReqd { get { return OptionBits.CheckBit(25); } }
		public bool PrintVatSttl { get { return OptionBits.CheckBit(24); } }
		public bool ChgTipReqd { get { return OptionBits.CheckBit(9); } }
		public bool PostGrossRcpts { get { return OptionBits.CheckBit(10); } }
		public bool PostChrgdRcpts { get { return OptionBits.CheckBit(11); } }
		public bool TipLessThanPayment { get { return OptionBits.CheckBit(36); } }
		public bool CaedcReqd { get { return OptionBits.CheckBit(33); } }
		public bool ReqdCcAuth { get { return OptionBits.CheckBit(33); } }
		public bool CaedcPromptForImmed { get { return OptionBits.CheckBit(34); } }
		public bool MustPayInFull { get { return OptionBits.CheckBit(37); } }
		public bool ValDhcGiftCertificate { get { return OptionBits.CheckBit(35); } }

		/// <summary>
		/// Rounding-related flags sit on scattered bits: 53, 56, 87, 88, 96 and 97. Search the
		/// whole list by number before giving any bit a new meaning.
		/// </summary>
		public bool RoundToTens { get { return OptionBits.CheckBit(88); } }
		public bool RndToNextHighestDollar { get { return OptionBits.CheckBit(53); } }

		public bool AllowWithEuro { get { return OptionBits.CheckBit(56); } }
		public bool RoundChangeDue { get { return OptionBits.CheckBit(56); } }
		public bool EncryptRefNum { get { return OptionBits.CheckBit(69); } }
		public bool Prnt2Chks { get { return OptionBits.CheckBit(54); } }
		public bool PrmptFor2Chks { get { return OptionBits.CheckBit(55); } }

		public bool DonotIncScvChgInProratePms { get { return OptionBits.CheckBit(57); } }

		public bool HaloAmtEntry { get { return OptionBits.CheckBit(19); } }
		public bool ChkPrntOnFinalTenderOnly { get { return OptionBits.CheckBit(46); } }
		public bool PrmtToSendChkPrint { get { return OptionBits.CheckBit(47); } }
		public bool ItemShareable { get { return OptionBits.CheckBit(48); } }
		public bool PrmptForStartDate { get { return OptionBits.CheckBit(49); } }
		public bool PrmptForIssueNum { get { return OptionBits.CheckBit(50); } }
		public bool BlinkRearDisplay { get { return OptionBits.CheckBit(52); } }
		public bool AffectsCashManagement { get { return OptionBits.CheckBit(91); } }
		public bool AddToCashPullAccumulator { get { return OptionBits.CheckBit(92); } }
		public bool PrintBalOnSvcChit { get { return OptionBits.CheckBit(67); } }

		public bool MaskAcctNum { get { return OptionBits.CheckBit(68); } }
		public bool SchedEmplOnly { get { return OptionBits.CheckBit(71); } }
		public bool BreakEmplOnly { get { return OptionBits.CheckBit(72); } }
		public bool ReprintOrder { get { return OptionBits.CheckBit(73); } }
		public bool SuspendOrder { get { return OptionBits.CheckBit(74); } }
		public bool CanadianDebit { get { return OptionBits.CheckBit(79); } }
		public bool PersistAutomaticDiscounts { get { return OptionBits.CheckBit(83); } }
		public bool QuebecSrmDuplicata { get { return OptionBits.CheckBit(84); } }
		public bool NotAllowedWithPlaceholders { get { return OptionBits.CheckBit(85); } }
		public bool ReplacePlaceholders { get { return OptionBits.CheckBit(86); } }
		public bool TendersAndChangeDueMustBeRounded { get { return OptionBits.CheckBit(87); } }
		public bool PostTokenInfo { get { return OptionBits.CheckBit(89); } }
		/// <summary>
		/// Bits 96 and 97 are the top of the 97-bit default set.
		/// </summary>
		public bool Round2ndLeastSignificantDigit { get { return OptionBits.CheckBit(96); } }
		public bool RoundChangeDueDown { get { return OptionBits.CheckBit(97); } }

		/// <summary>
		/// Signature, AVS, CVV and stored-value flags occupy bits 58 through 66, with bit 60 unused
		/// by any property here.
		/// </summary>
		public bool RequireSignatureCapture { get { return OptionBits.CheckBit(58); } }
		public bool RequireScVerification { get { return OptionBits.CheckBit(59); } }	// Check to see if signature capture is required during payment
		public bool AvsOnManualEntry { get { return OptionBits.CheckBit(61); } }
		public bool AvsOnAutoSwipe { get { return OptionBits.CheckBit(62); } }
		public bool AvsIsFullAddress { get { return OptionBits.CheckBit(63); } }
		public bool CvvOnManualEntry { get { return OptionBits.CheckBit(64); } }
		public bool CvvOnAutoSwipe { get { return OptionBits.CheckBit(65); } }
		public bool StoredValue { get { return OptionBits.CheckBit(66); } }
		public bool PromptForReason { get { return OptionBits.CheckBit(82); } }

		public bool HFOption1 { get { return OptionBits.CheckBit(93); } }
		public bool HFOption2 { get { return OptionBits.CheckBit(94); } }
		public bool UseNumScrnRefForHht { get { return OptionBits.CheckBit(44); } }
		public bool AutoSendForHht { get { return OptionBits.CheckBit(45); } }
		/// <summary>
		/// The only property in this class that reads PrintOptionBits rather than OptionBits.
		/// </summary>
		public bool TBD { get { return PrintOptionBits.CheckBit(1); } }
		public bool PrintBanquetCheck { get { return OptionBits.CheckBit(90); } }

		/// <summary>
		/// Written as a full getter block, but behaves like the one-line properties: it returns bit
		/// 51.
		/// </summary>
		public bool DhcNoTmedAcctChecks
		{
			get { return OptionBits.CheckBit(51); }
		}

		/// <summary>
		/// Fills the fields inherited from CheckDetailItem. The other Read overload fills the
		/// tender fields, so the two touch disjoint fields and can run in either order. A fully
		/// populated object needs both.
		/// </summary>
		internal void Read( DataStoreClient ds, CHECK_DETAIL rawRecord )
		{
			// CheckID and, further down, CheckDetailID are wrapped in key objects built from the
			// raw values. Every other field is assigned directly from the raw record.
			CheckID = new DbKey.CheckID( rawRecord.CheckID );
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
			CheckDetailID = new DbKey.CheckDetailID( rawRecord.CheckDetailID );
			KdsDetailLink = rawRecord.KdsDetailLink;
			KdsOrderID = rawRecord.KdsOrderID;
			GuestCount = rawRecord.GuestCount;
			ObjectNumber = rawRecord.ObjectNumber;
			OwnerDetailLink = rawRecord.OwnerDetailLink;
		}

		/// <summary>
		/// Copies the tender media columns field by field. It replaces all three key objects and
		/// both Bits instances rather than changing them in place.
		/// </summary>
		internal void Read( DataStoreClient ds, TENDER_MEDIA_DETAIL rawRecord )
		{
			TendMedDtlID = new DbKey.TendMedDtlID( rawRecord.TendMedDtlID );
			TendMedID = rawRecord.TendMedID;
			CashierID = rawRecord.CashierID;
			ChargeTip = rawRecord.ChargeTip;
			// The raw bits decide the size and content of the new set. The 97-bit default is only
			// what an unread record holds.
			OptionBits = new Bits( rawRecord.OptionBits );
			PrintOptionBits = new Bits( rawRecord.PrintOptionBits );
			CurrencyID = rawRecord.CurrencyID;
			PrivilegeLevel = rawRecord.PrivilegeLevel;
			InterfaceIndex = rawRecord.InterfaceIndex;
			SignatureGuid = rawRecord.SignatureGuid;
			Deposit = rawRecord.Deposit;
			ServingPeriodID = rawRecord.ServingPeriodID;
			TillDetailID = new DbKey.TillDetailID( rawRecord.TillDetailID );
			TaxExemptRates = rawRecord.TaxExemptRates;
			CurrencyAmount = rawRecord.CurrencyAmount;
			TillSessionID = rawRecord.TillSessionID;
			ChargeTipSvcChgNum = rawRecord.ChargeTipSvcChgNum;
		}

		/// <summary>
		/// Compares the upper-cased argument, so any casing of the table name matches; for example
		/// "Tender_Media_Detail" returns true. A null argument throws NullReferenceException from
		/// ToUpper.
		/// </summary>
		public static bool ReferencesFile( string args )
		{
			if( args.ToUpper() == "TENDER_MEDIA_DETAIL" )
			{
				return true;
			}
			return false;
		}
	}

	/// <summary>
	/// A plain holder with no Read method and no object number or name overrides.
	/// </summary>
	public class DbTimeZone : DbRecordBase
	{
		public DbKey.TzIndex TzIndex = new DbKey.TzIndex();
		public String TimeZone;
		public String DisplayName;
		public short MinuteDiff;

		public static bool ReferencesFile( string args )
		{
			if( args.ToUpper() == "TIME_ZONE" )
			{
				return true;
			}
			return false;
		}
	}

	/// <summary>
	/// Carries its content data both as a key (ContentDataID) and as an embedded DbContentData
	/// object.
	/// </summary>
	public class DbAssemblyConfig : DbRecordBase
	{
		public DbKey.AssemblyConfigID AssemblyConfigID = new DbKey.AssemblyConfigID();
		public int ObjectNumber;
		public DbKey.HierStrucID HierStrucID = new DbKey.HierStrucID();
		public int ModuleType;
		public DbStringEntry Name = new DbStringEntry();
		public string AssemblyName;
		public string MinimumCompatibility;
		public string MaximumCompatibility;
		public DbKey.ContentDataID ContentDataID = new DbKey.ContentDataID();
		public DbContentData ContentData = new DbContentData();

		/// <summary>
		/// Because the content data is stored with this record, a change to either table name is
		/// reported as relevant to this type.
		/// </summary>
		public static bool ReferencesFile( string args )
		{
			if( args.ToUpper() == "ASSEMBLY_CONFIG" )
			{
				return true;
			}
			else if( args.ToUpper() == "CONTENT_DATA" )				// ContentData record is attch to this record itself
			{
				return true;
			}

			return false;
		}

		/// <summary>
		/// These four overrides let code that sees only DbRecordBase fetch the object number and
		/// name, and learn that both are available.
		/// </summary>
		public override Int32 GetObjectNumber() { return ObjectNumber; }
		public override bool SupportsObjectNumber() { return true; }
		public override DbStringEntry GetName() { return Name; }
		public override bool SupportsName() { return true; }
	}

	/// <summary>
	/// The prep-time and display fields are stored exactly as read. No conversion or range check
	/// happens here.
	/// </summary>
	public class DbDiningCourse : DbRecordBase
	{
		public DbKey.DiningCourseID DiningCourseID = new DbKey.DiningCourseID();
		public int ObjectNumber;
		public int MinPrepTime;
		public int MaxPrepTime;
		public int CourseColor;
		public int CourseIcon;
		public string CourseImageName;
		public DbKey.HierStrucID HierStrucID = new DbKey.HierStrucID();
		public DbStringEntry Name = new DbStringEntry();
		/// <summary>
		/// A separate prep-time minimum kept alongside MinPrepTime and MaxPrepTime. Nothing in this
		/// class relates the three values.
		/// </summary>
		public int InitialCourseMinPrepTime;

		public static bool ReferencesFile( string args )
		{
			if( args.ToUpper() == "DINING_COURSE" )
			{
				return true;
			}

			return false;
		}

		public override Int32 GetObjectNumber() { return ObjectNumber; }
		public override bool SupportsObjectNumber() { return true; }
		public override DbStringEntry GetName() { return Name; }
		public override bool SupportsName() { return true; }
	}

	/// <summary>
	/// Embeds its DbEffectivity next to the EffectivityID key, which is why ReferencesFile also
	/// matches EFFECTIVITY.
	/// </summary>
	public class DbKdsThemePeriod : DbRecordBase
	{
		public DbKey.KdsThemePeriodID KdsThemePeriodID = new DbKey.KdsThemePeriodID();
		public int ObjectNumber;
		public DbKey.HierStrucID HierStrucID = new DbKey.HierStrucID();
		public DbStringEntry Name = new DbStringEntry();
		public DbKey.EffectivityID EffectivityID = new DbKey.EffectivityID();
		/// <summary>
		/// Points to the owning theme record (DbKdsTheme) by key.
		/// </summary>
		public DbKey.KdsThemeID KdsThemeID = new DbKey.KdsThemeID();
		public DbEffectivity Effectivity = new DbEffectivity();

		public static bool ReferencesFile( string args )
		{
			if( args.ToUpper() == "KDS_THEME_PERIOD" )
			{
				return true;
			}
			else if( args.ToUpper() == "EFFECTIVITY" )
			{
				return true;
			}

			return false;
		}

		public override Int32 GetObjectNumber() { return ObjectNumber; }
		public override bool SupportsObjectNumber() { return true; }
		public override DbStringEntry GetName() { return Name; }
		public override bool SupportsName() { return true; }
	}

	public class DbKdsTheme : DbRecordBase
	{
		public DbKey.KdsThemeID KdsThemeID = new DbKey.KdsThemeID();
		public int ObjectNumber;
		public DbKey.HierStrucID HierStrucID = new DbKey.HierStrucID();
		public DbStringEntry Name = new DbStringEntry();
		/// <summary>
		/// Kept as an unparsed string, and this class does not interpret it.
		/// </summary>
		public string RvcGroupMask;

		public static bool ReferencesFile( string args )
		{
			if( args.ToUpper() == "KDS_THEME" )
			{
				return true;
			}

			return false;
		}

		public override Int32 GetObjectNumber() { return ObjectNumber; }
		public override bool SupportsObjectNumber() { return true; }
		public override DbStringEntry GetName() { return Name; }
		public override bool SupportsName() { return true; }
	}

	/// <summary>
	/// Joins a hierarchy position to a theme and one of its periods. It has no object number or
	/// name, so it does not override the DbRecordBase identity members.
	/// </summary>
	public class DbActiveKdsTheme : DbRecordBase
	{
		public DbKey.ActiveKdsThemeID ActiveKdsThemeID = new DbKey.ActiveKdsThemeID();
		public DbKey.HierStrucID HierStrucID = new DbKey.HierStrucID();
		public DbKey.KdsThemeID KdsThemeID = new DbKey.KdsThemeID();
		public DbKey.KdsThemePeriodID KdsThemePeriodID = new DbKey.KdsThemePeriodID();
		/// <summary>
		/// Defaults to DateTime.MinValue until it is assigned.
		/// </summary>
		public DateTime LastChangeTime;

		public static bool ReferencesFile( string args )
		{
			if( args.ToUpper() == "ACTIVE_KDS_THEME" )
			{
				return true;
			}

			return false;
		}

	}

	/// <summary>
	/// A child row of a service charge group. It refers to the service charge by object number
	/// rather than by a DbKey.
	/// </summary>
	public class DbServiceChargeGroupDetail
	{
		public DbKey.ServiceChargeGroupDetailID ServiceChargeGroupDetailID = new DbKey.ServiceChargeGroupDetailID();
		public DbKey.HierStrucID HierStrucID = new DbKey.HierStrucID();
		public DbKey.ServiceChargeGroupID ServiceChargeGroupID = new DbKey.ServiceChargeGroupID();
		public int ServiceChargeObjNum;

		/// <summary>
		/// The same table name also matches DbServiceChareGroup.ReferencesFile, so a lookup by
		/// SERVICE_CHARGE_GROUP_DETAIL selects both types.
		/// </summary>
		public static bool ReferencesFile( string args )
		{
			if( args.ToUpper() == "SERVICE_CHARGE_GROUP_DETAIL" )
			{
				return true;
			}

			return false;
		}
	}

	/// <summary>
	/// A group record that owns its detail rows in Detail.
	/// </summary>
	public class DbServiceChareGroup : DbRecordBase
	{


		public DbKey.ServiceChargeGroupID ServiceChargeGroupID = new DbKey.ServiceChargeGroupID();
		public int ObjectNumber;
		public DbKey.HierStrucID HierStrucID = new DbKey.HierStrucID();
		public DbStringEntry Name = new DbStringEntry();
		/// <summary>
		/// Starts as an empty list, never null, so callers can enumerate it before any rows are
		/// added.
		/// </summary>
		public List<DbServiceChargeGroupDetail> Detail = new List<DbServiceChargeGroupDetail>();

		/// <summary>
		/// Returns true for the group table and for its detail table, matching either name
		/// regardless of case.
		/// </summary>
		public static bool ReferencesFile( string args )
		{
			if( args.ToUpper() == "SERVICE_CHARGE_GROUP" )
			{
				return true;
			}
			else if( args.ToUpper() == "SERVICE_CHARGE_GROUP_DETAIL" )
			{
				return true;
			}

			return false;
		}

		public override Int32 GetObjectNumber() { return ObjectNumber; }
		public override bool SupportsObjectNumber() { return true; }
		public override DbStringEntry GetName() { return Name; }
		public override bool SupportsName() { return true; }
	}

	/// <summary>
	/// A top-level classification for group events, with two menu-level indexes stored as plain
	/// ints.
	/// </summary>
	public class DbGroupEventType : DbRecordBase
	{
		public DbKey.GroupEventTypeID GroupEventTypeID = new DbKey.GroupEventTypeID();
		public int ObjectNumber;
		public DbKey.HierStrucID HierStrucID = new DbKey.HierStrucID();
		public DbStringEntry Name = new DbStringEntry();
		public int MenuLvlIndex;
		public int SubMenuLvlIndex;

		public static bool ReferencesFile( string args )
		{
			if( args.ToUpper() == "GROUP_EVENT_TYPE" )
			{
				return true;
			}

			return false;
		}

		public override Int32 GetObjectNumber() { return ObjectNumber; }
		public override bool SupportsObjectNumber() { return true; }
		public override DbStringEntry GetName() { return Name; }
		public override bool SupportsName() { return true; }

	}

	/// <summary>
	/// Links back to its parent type through GroupEventTypeID.
	/// </summary>
	public class DbGroupEventSubType : DbRecordBase
	{
		public DbKey.GroupEventSubTypeID GroupEventSubTypeID = new DbKey.GroupEventSubTypeID();
		public int ObjectNumber;
		public DbKey.HierStrucID HierStrucID = new DbKey.HierStrucID();
		public DbStringEntry Name = new DbStringEntry();
		public DbKey.GroupEventTypeID GroupEventTypeID = new DbKey.GroupEventTypeID();

		public static bool ReferencesFile( string args )
		{
			if( args.ToUpper() == "GROUP_EVENT_SUB_TYPE" )
			{
				return true;
			}

			return false;
		}

		public override Int32 GetObjectNumber() { return ObjectNumber; }
		public override bool SupportsObjectNumber() { return true; }
		public override DbStringEntry GetName() { return Name; }
		public override bool SupportsName() { return true; }
	}

	/// <summary>
	/// Areas are referenced by GroupEventDefDtl rows through GroupEventAreaID.
	/// </summary>
	public class DbGroupEventArea : DbRecordBase
	{
		public DbKey.GroupEventAreaID GroupEventAreaID = new DbKey.GroupEventAreaID();
		public int ObjectNumber;
		public DbKey.HierStrucID HierStrucID = new DbKey.HierStrucID();
		public DbStringEntry Name = new DbStringEntry();

		public static bool ReferencesFile( string args )
		{
			if( args.ToUpper() == "GROUP_EVENT_AREA" )
			{
				return true;
			}

			return false;
		}

		public override Int32 GetObjectNumber() { return ObjectNumber; }
		public override bool SupportsObjectNumber() { return true; }
		public override DbStringEntry GetName() { return Name; }
		public override bool SupportsName() { return true; }
	}

	/// <summary>
	/// Ties one event definition to a revenue center and an area. It exposes no object number or
	/// name.
	/// </summary>
	public class DbGroupEventDefDtl : DbRecordBase
	{
		public DbKey.GroupEventDefDtlID GroupEventDefDtlID = new DbKey.GroupEventDefDtlID();
		public DbKey.HierStrucID HierStrucID = new DbKey.HierStrucID();
		public DbKey.GroupEventDefID GroupEventDefID = new DbKey.GroupEventDefID();
		public DbKey.RevCtrID RevCtrID = new DbKey.RevCtrID();
		public DbKey.GroupEventAreaID GroupEventAreaID = new DbKey.GroupEventAreaID();

		public static bool ReferencesFile( string args )
		{
			if( args.ToUpper() == "GROUP_EVENT_DEF_DTL" )
			{
				return true;
			}

			return false;
		}
	}

	/// <summary>
	/// An event definition holding its detail rows and a copy of its status fields.
	/// </summary>
	public class DbGroupEventDef : DbRecordBase
	{
		public DbKey.GroupEventDefID GroupEventDefID = new DbKey.GroupEventDefID();
		public int ObjectNumber;
		public DbKey.HierStrucID HierStrucID = new DbKey.HierStrucID();
		public DbStringEntry Name = new DbStringEntry();
		public string EventCode;
		public DbKey.GroupEventTypeID GroupEventTypeID = new DbKey.GroupEventTypeID();
		public DbKey.GroupEventSubTypeID GroupEventSubTypeID = new DbKey.GroupEventSubTypeID();
		/// <summary>
		/// Start, end, cancel and actual times default to DateTime.MinValue when never set.
		/// </summary>
		public DateTime StartDateTime;
		public bool StartAutoTrigger;
		public DateTime EndDateTime;
		public bool EndAutoTrigger;
		public List<DbGroupEventDefDtl> Detail = new List<DbGroupEventDefDtl>();
		/// <summary>
		/// The neighbouring definition IDs are raw longs, not DbKey wrappers like GroupEventDefID.
		/// </summary>
		public long NextGroupEventDefID;
		public long Attendance;
		public long PrevGroupEventDefID;
		public DateTime CancelDateTime;
		/// <summary>
		/// Status and the actual start and end times repeat the columns of DbGroupEventStatus,
		/// which this record also references by GroupEventStatusID.
		/// </summary>
		public int Status;
		public DateTime ActualStartDateTime;
		public DateTime ActualEndDateTime;
		public DbKey.GroupEventStatusID GroupEventStatusID = new DbKey.GroupEventStatusID();

		/// <summary>
		/// Claims three table names. The third check is a separate if rather than else if, but each
		/// earlier branch returns, so the outcome is the same: "group_event_status" returns true
		/// and any other name falls through to false.
		/// </summary>
		public static bool ReferencesFile( string args )
		{
			if( args.ToUpper() == "GROUP_EVENT_DEF" )
			{
				return true;
			}
			else if( args.ToUpper() == "GROUP_EVENT_DEF_DTL" )
			{
				return true;
			}
			if( args.ToUpper() == "GROUP_EVENT_STATUS" )
			{
				return true;
			}

			return false;
		}

		public override Int32 GetObjectNumber() { return ObjectNumber; }
		public override bool SupportsObjectNumber() { return true; }
		public override DbStringEntry GetName() { return Name; }
		public override bool SupportsName() { return true; }
	}

	/// <summary>
	/// The status record for one event definition, holding who changed it last, when, and from
	/// which revenue center.
	/// </summary>
	public class DbGroupEventStatus : DbRecordBase
	{
		public DbKey.GroupEventStatusID GroupEventStatusID = new DbKey.GroupEventStatusID();
		public DbKey.GroupEventDefID GroupEventDefID = new DbKey.GroupEventDefID();
		public int Status;
		public DateTime ActualStartDateTime;
		public DateTime ActualEndDateTime;
		public DbKey.EmployeeID LastChangeEmployeeID = new DbKey.EmployeeID();
		public DateTime LastChangeDateTime;
		public DbKey.RevCtrID LastChangeRevCtrID = new DbKey.RevCtrID();
		public DbKey.HierStrucID HierStrucID = new DbKey.HierStrucID();

		public static bool ReferencesFile( string args )
		{
			if( args.ToUpper() == "GROUP_EVENT_STATUS" )
			{
				return true;
			}

			return false;
		}
	}

	/// <summary>
	/// Links a component, by its long object number, to a menu item definition by key, object
	/// number and sequence number.
	/// </summary>
	public class DbComponentCondiment : DbRecordBase
	{
		public DbKey.ComponentCondimentID ComponentCondimentID = new DbKey.ComponentCondimentID();
		public DbKey.HierStrucID HierStrucID = new DbKey.HierStrucID();
		public DbKey.MenuItemDefID MenuItemDefID = new DbKey.MenuItemDefID();
		public long ComponentObjNum;
		public int MenuItemObjNum;
		public int MenuItemDefSeqNum;

		public static bool ReferencesFile( string args )
		{
			if( args.ToUpper() == "COMPONENT_CONDIMENT" )
			{
				return true;
			}

			return false;
		}
	}

	/// <summary>
	/// A component that carries its linked condiment rows inline, so ReferencesFile also matches
	/// COMPONENT_CONDIMENT.
	/// </summary>
	public class DbComponent : DbRecordBase
	{
		public DbKey.ComponentID ComponentID = new DbKey.ComponentID();
		/// <summary>
		/// Declared as long, and this class does not override GetObjectNumber or
		/// SupportsObjectNumber.
		/// </summary>
		public long ObjectNumber;
		public DbKey.HierStrucID HierStrucID = new DbKey.HierStrucID();
		public DbStringEntry Name = new DbStringEntry();
		public int PrepTime;
		/// <summary>
		/// A one-bit set. Its only flag is DisplayAll.
		/// </summary>
		public Bits OptionBits = new Bits( 1 );
		public int PrintClassObjNum;
		public DbStringEntry DisplayName = new DbStringEntry();
		public List<DbComponentCondiment> LinkedCondiments = new List<DbComponentCondiment>();

		public bool DisplayAll { get { return OptionBits.CheckBit( 1 ); } }

		public static bool ReferencesFile( string args )
		{
			if( args.ToUpper() == "COMPONENT" )
			{
				return true;
			}
			else if( args.ToUpper() == "COMPONENT_CONDIMENT" )
			{
				return true;
			}

			return false;
		}
		/// <summary>
		/// Only the name members are overridden, so generic code can get the name but not the
		/// object number through DbRecordBase.
		/// </summary>
		public override DbStringEntry GetName() { return Name; }
		public override bool SupportsName() { return true; }
	}

	/// <summary>
	/// Maps a menu item definition to a component object number, with the menu item's object and
	/// sequence numbers alongside.
	/// </summary>
	public class DbMenuItemComponent : DbRecordBase
	{
		public DbKey.MenuItemComponentID MenuItemComponentID = new DbKey.MenuItemComponentID();
		public DbKey.HierStrucID HierStrucID = new DbKey.HierStrucID();
		public DbKey.MenuItemDefID MenuItemDefID = new DbKey.MenuItemDefID();
		public long ObjectNumber;
		public int MenuItemObjNum;
		public int MenuItemDefSeqNum;

		public static bool ReferencesFile( string args )
		{
			if( args.ToUpper() == "MENU_ITEM_COMPONENT" )
			{
				return true;
			}

			return false;
		}
	}

	/// <summary>
	/// A cash-management item. Its two flags are bits 1 and 2 of a two-bit set.
	/// </summary>
	public class DbCmItem : DbRecordBase
	{
		public DbKey.CmItemID CmItemID = new DbKey.CmItemID();
		public int ObjectNumber;
		public DbKey.HierStrucID HierStrucID = new DbKey.HierStrucID();
		public DbStringEntry Name = new DbStringEntry();
		public Bits OptionBits = new Bits( 2 );
		public int CurrencyObjNum;

		public bool CanBeAddedToDeposit { get { return OptionBits.CheckBit( 1 ); } }
		public bool DisplayOnStatus { get { return OptionBits.CheckBit( 2 ); } }

		public static bool ReferencesFile( string args )
		{
			if( args.ToUpper() == "CM_ITEM" )
			{
				return true;
			}

			return false;
		}

		public override Int32 GetObjectNumber() { return ObjectNumber; }
		public override bool SupportsObjectNumber() { return true; }
		public override DbStringEntry GetName() { return Name; }
		public override bool SupportsName() { return true; }
	}

	/// <summary>
	/// Repeats DbCmItem's two flag properties over its own OptionBits, so the two records can hold
	/// different values. It has no Name field and overrides only the object number members.
	/// </summary>
	public class DbCmItemBehavior : DbRecordBase
	{
		public DbKey.CmItemBehaviorID CmItemBehaviorID = new DbKey.CmItemBehaviorID();
		public int ObjectNumber;
		public DbKey.HierStrucID HierStrucID = new DbKey.HierStrucID();
		public DbKey.CmItemID CmItemID = new DbKey.CmItemID();
		public Bits OptionBits = new Bits( 2 );
		/// <summary>
		/// Starts empty. ReferencesFile claims CM_ITEM_POS_ITEMS because these rows are carried
		/// here.
		/// </summary>
		public List<DbCmItemPosItems> PosItems = new List<DbCmItemPosItems>();

		public bool CanBeAddedToDeposit { get { return OptionBits.CheckBit( 1 ); } }
		public bool DisplayOnStatus { get { return OptionBits.CheckBit( 2 ); } }

		public static bool ReferencesFile( string args )
		{
			if( args.ToUpper() == "CM_ITEM_BEHAVIOR" )
			{
				return true;
			}
			else if( args.ToUpper() == "CM_ITEM_POS_ITEMS" )
			{
				return true;
			}

			return false;
		}

		public override Int32 GetObjectNumber() { return ObjectNumber; }
		public override bool SupportsObjectNumber() { return true; }
	}
}
