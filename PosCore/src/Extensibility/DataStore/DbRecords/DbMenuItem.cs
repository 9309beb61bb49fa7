/*
 * Holds the records for menu items, prices, barcodes, stored value cards, revenue centers, order
 * types, order devices, KDS devices and screen lookups, each as public fields tagged with DbField
 * on a DbRecordBase subclass. Every class has a static ReferencesFile that matches a table name
 * case-insensitively. The aggregate classes DbMenuItemDefinition, DbStoredValueCard and
 * DbKdsOrderDevice also match the tables of the child records they keep in XML-serialized lists.
 * Most boolean flags are getter-only properties that read one bit of a Bits field. Classes that
 * have an object number or a name report it through DbRecordBase overrides.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;
using Elmetor.PosCore.Extensibility.DataStore.DbEnums;
using static Elmetor.PosCore.Extensibility.DataStore.DbRecords.DbKey;

namespace Elmetor.PosCore.Extensibility.DataStore.DbRecords
{
    /// <summary>
    /// Group record keyed by MenuItemMasterGroupID. Its ObjectNumber and Name reach code that
    /// handles any DbRecordBase through the four overrides at the end of the class, so that code
    /// does not need to know this type.
    /// </summary>
    public class DbMenuItemMasterGroup : DbRecordBase
    {
        #region Properties

        /// <summary>
        /// Key fields and DbStringEntry fields start as new instances rather than null, so a
        /// freshly constructed record can be read without null checks unless something later
        /// assigns null.
        /// </summary>
        [DbField]
        public DbKey.MenuItemMasterGroupID MenuItemMasterGroupID = new DbKey.MenuItemMasterGroupID();

        [DbField]
        public int ObjectNumber;

        [DbField]
        public DbStringEntry Name = new DbStringEntry();

        [DbField]
        public DbKey.HierStrucID HierStrucID = new DbKey.HierStrucID();

        #endregion

        #region File Functions

		/// <summary>
		/// REFERENCES FILE
		/// </summary>
		public static bool ReferencesFile(string args)
        {
            // ToUpper makes the match case-insensitive, so "menu_item_master_group" also returns
            // true. The argument must not be null, because calling ToUpper on null throws
            // NullReferenceException before any comparison happens.
            if (args.ToUpper() == "MENU_ITEM_MASTER_GROUP")
                return true;
            return false;
        }

        #endregion

		#region DbRecordBase Functions

		/// <summary>
		/// Returns the ObjectNumber field directly, so the DbField value and the value reported
		/// through DbRecordBase can never differ.
		/// </summary>
		public override int GetObjectNumber()
		{
			return ObjectNumber;
		}


		/// <summary>
		/// Overridden together with GetObjectNumber; both overrides have to be kept in step if
		/// ObjectNumber is removed from this type.
		/// </summary>
		public override bool SupportsObjectNumber()
		{
			return true;
		}


		/// <summary>
		/// Returns the stored Name instance itself, not a copy, so a caller that changes it changes
		/// this record.
		/// </summary>
		public override DbStringEntry GetName()
		{
			return Name;
		}


		public override bool SupportsName()
		{
			return true;
		}

		#endregion
	}


    /// <summary>
    /// Master record keyed by MenuItemMasterID. DbMenuItemDefinition points to it through a key of
    /// the same type, and the class reports ObjectNumber and Name through the DbRecordBase
    /// overrides.
    /// </summary>
    public class DbMenuItemMaster : DbRecordBase
    {
        #region Properties

        [DbField]
        public DbKey.MenuItemMasterID MenuItemMasterID = new DbKey.MenuItemMasterID();
        
        [DbField]
        public int ObjectNumber;

        [DbField]
        public DbKey.HierStrucID HierStrucID = new DbKey.HierStrucID();

        [DbField]
        public int ReportGroup;

        [DbField]
        public DbStringEntry Name = new DbStringEntry();

        /// <summary>
        /// FamGrpObjNum, MajGrpObjNum and MasterGrpObjNum are plain ints. Unlike the DbKey fields,
        /// they do not carry a key type.
        /// </summary>
        [DbField]
        public int FamGrpObjNum;

        [DbField]
        public int MajGrpObjNum;

        [DbField]
        public int MasterGrpObjNum;

        /// <summary>
        /// The argument 1 matches the single bit that this class reads, which is bit 1 in
        /// DisableDisplayOrEditInPmc below.
        /// </summary>
        [DbField]
        public Bits Status = new Bits(1);

        /// <summary>
        /// This property has a getter only, so its value always follows Status bit 1. To change it,
        /// change Status.
        /// </summary>
        [DbField(ReadOnly = true)]
        public bool DisableDisplayOrEditInPmc
        {
            get { return Status.CheckBit(1); }
        }

        [DbField]
        public DbKey.RecipeLinkID RecipeLinkID = new DbKey.RecipeLinkID();

        #endregion

        #region File Functions

		/// <summary>
		/// REFERENCES FILE
		/// </summary>
		public static bool ReferencesFile(string args)
        {
            // Matches only MENU_ITEM_MASTER. Group, definition and price rows are matched by their
            // own classes.
            if (args.ToUpper() == "MENU_ITEM_MASTER")
                return true;
            return false;
        }

        #endregion

		#region DbRecordBase Functions


		public override int GetObjectNumber()
		{
			return ObjectNumber;
		}


		public override bool SupportsObjectNumber()
		{
			return true;
		}


		/// <summary>
		/// Same pattern as the group class: the live Name instance is returned, not a copy.
		/// </summary>
		public override DbStringEntry GetName()
		{
			return Name;
		}


		public override bool SupportsName()
		{
			return true;
		}

		#endregion
	}

    /// <summary>
    /// Child row of a menu item definition. Its MenuItemDefID has the same key type as
    /// DbMenuItemDefinition.MenuItemDefID, and instances are held in that class's MenuLevelEntries
    /// list. It overrides no DbRecordBase hooks.
    /// </summary>
    public class DbMenuItemMenuLevelEntry : DbRecordBase
    {
        #region Properties

        [DbField]
        public DbKey.MenuItemMenuLevelEntryID MenuItemMenuLevelEntryID = new DbKey.MenuItemMenuLevelEntryID();
        
        [DbField]
        public int MenuLvlEntryIndex;

        [DbField]
        public DbKey.HierStrucID HierStrucID = new DbKey.HierStrucID();

        [DbField]
        public DbKey.MenuItemDefID MenuItemDefID = new DbKey.MenuItemDefID();

        [DbField]
        public int MenuLevelObjNum;

        #endregion

        #region File Functions

		/// <summary>
		/// REFERENCES FILE
		/// </summary>
		public static bool ReferencesFile(string args)
		{
			// Matches only its own table. DbMenuItemDefinition.ReferencesFile also returns true
			// for this name, because definitions carry these rows.
			if (args.ToUpper() == "MENU_ITEM_MENU_LEVEL_ENTRY")
				return true;
			else
				return false;
		}

		#endregion
	}


    /// <summary>
    /// Child row of a menu item definition, joined through MenuItemDefID and held in
    /// DbMenuItemDefinition.DefaultCondiments.
    /// </summary>
    public class DbMenuItemDefaultCondiment : DbRecordBase
    {
        #region Properties

        [DbField]
        public DbKey.MenuItemDefaultCondID MenuItemDefaultCondID = new DbKey.MenuItemDefaultCondID();
        
        [DbField]
        public DbKey.HierStrucID HierStrucID = new DbKey.HierStrucID();

        [DbField]
        public DbKey.MenuItemDefID MenuItemDefID = new DbKey.MenuItemDefID();

        [DbField]
        public short DefLevelOverride;

        [DbField]
        public short SortGroup;

        [DbField]
        public short PriceLevelOverride;

        /// <summary>
        /// Bits(2) backs exactly two flags: bit 1 is DisplayWhenInDefaultState and bit 2 is
        /// ChargeForEntireSalesCount.
        /// </summary>
        [DbField]
        public Bits OptionBits = new Bits(2);

        /// <summary>
        /// In this class the flag is derived from OptionBits. DbCondimentSetCondiment keeps a flag
        /// with the same name as a plain bool field instead, so the two are set in different ways.
        /// </summary>
        [DbField(ReadOnly = true)]
        public bool DisplayWhenInDefaultState 
        { 
            get { return OptionBits.CheckBit(1); }
        }

        [DbField(ReadOnly = true)]
        public bool ChargeForEntireSalesCount 
        { 
            get { return OptionBits.CheckBit(2); }
        }

        [DbField]
        public int CondimentSetObjNum;

        #endregion

        #region File Functions

		/// <summary>
		/// REFERENCE FILE
		/// </summary>
		public static bool ReferencesFile(string args)
        {
			// Matches only MENU_ITEM_DEFAULT_CONDIMENT, a name that
			// DbMenuItemDefinition.ReferencesFile also accepts.
			if (args.ToUpper() == "MENU_ITEM_DEFAULT_CONDIMENT")
				return true;
			else
				return false;
        }

        #endregion
    }

    /// <summary>
    /// Aggregate record keyed by MenuItemDefID that points to its master through MenuItemMasterID.
    /// Its child menu level entries and default condiments are held in the two lists, and
    /// ReferencesFile matches all three tables.
    /// </summary>
    public class DbMenuItemDefinition : DbRecordBase
    {
        #region Properties

        [DbField]
        public DbKey.MenuItemDefID MenuItemDefID = new DbKey.MenuItemDefID();
        
        [DbField]
        public int SequenceNum;

        [DbField]
        public DbKey.HierStrucID HierStrucID = new DbKey.HierStrucID();

        [DbField]
        public DbKey.MenuItemMasterID MenuItemMasterID = new DbKey.MenuItemMasterID();

        [DbField]
        public DbStringEntry Name1 = new DbStringEntry();

        [DbField]
        public DbStringEntry Name2 = new DbStringEntry();

        /// <summary>
        /// Two flags read from this field: bit 1 is CheckAvailability and bit 2 is OutOfMenuItem.
        /// </summary>
        [DbField]
        public Bits OptionBits = new Bits(2);

        [DbField]
        public DbStringEntry Name3 = new DbStringEntry();

        [DbField]
        public int SluSort;

        [DbField]
        public DbStringEntry LongDescriptor = new DbStringEntry();

        [DbField]
        public long NluNumber;

        /// <summary>
        /// MainLevels and SubLevels are each Bits(1). Only bit 1 of each is exposed, as MainLevel1
        /// and SubLevel1.
        /// </summary>
        [DbField]
        public Bits MainLevels = new Bits(1);

        [DbField]
        public Bits SubLevels = new Bits(1);

        /// <summary>
        /// Tare and Surcharge are decimals, so values such as 0.25 are held exactly, without binary
        /// floating-point rounding.
        /// </summary>
        [DbField]
        public decimal Tare;

        [DbField]
        public decimal Surcharge;

        [DbField]
        public int IconNumber;

        [DbField]
        public int SpecialCount;

        [DbField]
        public int PrepTime;

        [DbField]
        public int MenuItemClassObjNum;

        [DbField]
        public int NluGroupIndex;

        [DbField]
        public int SluIndex;

        [DbField]
        public int HhtSluIndex;

        [DbField]
        public long PosRef;

        [DbField]
        public int PrintClassObjNum;

        [DbField]
        public int PrefixLevelOverride;

        [DbField]
        public int GuestCount;
        
        [DbField(ReadOnly = true)]
        public bool CheckAvailability
        {
            get { return OptionBits.CheckBit(1); }
        }

        [DbField(ReadOnly = true)]
        public bool OutOfMenuItem
        {
            get { return OptionBits.CheckBit(2); }
        }

        [DbField(ReadOnly = true)]
        public bool MainLevel1 
        { 
            get { return MainLevels.CheckBit(1); }
        }

        [DbField(ReadOnly = true)]
        public bool SubLevel1 
        {
            get { return SubLevels.CheckBit(1); }
        }

        /// <summary>
        /// This list carries no DbField attribute, unlike the scalar fields. XmlSerializer writes
        /// it as a MenuLevelEntries element holding one MenuLevelEntry element per item. It starts
        /// empty, never null.
        /// </summary>
        [XmlArray(ElementName = "MenuLevelEntries")]
        [XmlArrayItem(ElementName = "MenuLevelEntry")]
        public List<DbMenuItemMenuLevelEntry> MenuLevelEntries = new List<DbMenuItemMenuLevelEntry>();

        /// <summary>
        /// Serialized as a DefaultCondiments element with one DefaultCondiment element per item.
        /// Like MenuLevelEntries, it starts as an empty list.
        /// </summary>
        [XmlArray(ElementName = "DefaultCondiments")]
        [XmlArrayItem(ElementName = "DefaultCondiment")]
        public List<DbMenuItemDefaultCondiment> DefaultCondiments = new List<DbMenuItemDefaultCondiment>();

        #endregion

        #region File Functions

		/// <summary>
		/// REFERENCES_FILE
		/// </summary>
		public static bool ReferencesFile(string args)
        {
			// Returns true for the definition table and for both child tables whose rows fill the
			// two lists, and false for any other name. Each branch calls ToUpper again on the same
			// input and gets the same result.
			if (args.ToUpper() == "MENU_ITEM_DEFINITION")
				return true;
			else if (args.ToUpper() == "MENU_ITEM_MENU_LEVEL_ENTRY")
				return true;
			else if (args.ToUpper() == "MENU_ITEM_DEFAULT_CONDIMENT")
				return true;
			else
				return false;
        }

        #endregion
    }



    /// <summary>
    /// Price row joined to a definition through MenuItemDefID. SequenceNum and MenuLvlIndex are
    /// plain ints, and the class reports no object number or name.
    /// </summary>
    public class DbMenuItemPrice : DbRecordBase
    {
        #region Properties

        [DbField]
        public DbKey.MenuItemPriceID MenuItemPriceID = new DbKey.MenuItemPriceID();
        
        [DbField]
        public DbKey.HierStrucID HierStrucID = new DbKey.HierStrucID();

        [DbField]
        public DbKey.MenuItemDefID MenuItemDefID = new DbKey.MenuItemDefID();

        [DbField]
        public int SequenceNum;

        [DbField]
        public int MenuLvlIndex;

        [DbField]
        public decimal Price;

        /// <summary>
        /// Only bit 1 is read, by TBD below. This is why the field is Bits(1).
        /// </summary>
        [DbField]
        public Bits OptionBits = new Bits(1);

        [DbField]
        public DbKey.RecipeNameID RecipeNameID = new DbKey.RecipeNameID();

        /// <summary>
        /// The property TBD is a getter over OptionBits bit 1 and cannot be assigned.
        /// </summary>
        [DbField(ReadOnly = true)]
        public bool TBD
        {
            get { return OptionBits.CheckBit(1); }
        }

        [DbField]
        public decimal PrepCost;

        [DbField]
        public int TaxClassObjNum;

        [DbField]
        public int ChangeSetObjNum;

        [DbField]
        public long PosRef;

        /// <summary>
        /// PriceGroupID is a key type, while TaxClassObjNum, ChangeSetObjNum and
        /// ServiceChargeGroupObjNum are plain ints.
        /// </summary>
        [DbField]
        public DbKey.PriceGroupID PriceGroupID = new DbKey.PriceGroupID();

        [DbField]
        public int ServiceChargeGroupObjNum;
        #endregion

        #region File Functions

		/// <summary>
		/// REFERENCES_FILE
		/// </summary>
		public static bool ReferencesFile(string args)
		{
			if (args.ToUpper() == "MENU_ITEM_PRICE")
				return true;
			else
				return false;
		}

		#endregion
	}

	/// <summary>
	/// Barcode record that reports ObjectNumber through DbRecordBase. It has no Name field and does
	/// not override GetName.
	/// </summary>
	public class DbBarcode : DbRecordBase
    {
        #region Properties

        [DbField]
        public DbKey.BarcodeID BarcodeID = new DbKey.BarcodeID();
        
        [DbField]
        public int ObjectNumber;

        /// <summary>
        /// Code is a long. Because it is numeric, any leading zeros of a value stored in it are not
        /// kept, and LeadNumZeros is held in a separate int field.
        /// </summary>
        [DbField]
        public long Code;

        [DbField]
        public decimal Price;

        [DbField]
        public decimal PrepCost;

        [DbField]
        public DbKey.HierStrucID HierStrucID = new DbKey.HierStrucID();

        /// <summary>
        /// MiMasterObjNum, MiDefSeqNum and MiPriceSeqNum are plain ints, not DbKey types.
        /// </summary>
        [DbField]
        public int MiMasterObjNum;

        [DbField]
        public int MiDefSeqNum;

        [DbField]
        public int MiPriceSeqNum;

        [DbField]
        public int LeadNumZeros;

        #endregion

        #region File Functions

		/// <summary>
		/// REFERENCES_FILE
		/// </summary>
		public static bool ReferencesFile(string args)
		{
			// Matches only BARCODE, ignoring case.
			if (args.ToUpper() == "BARCODE")
				return true;
			else
				return false;
		}

        #endregion

		#region DbRecordBase Functions


		public override int GetObjectNumber()
		{
			return ObjectNumber;
		}


		public override bool SupportsObjectNumber()
		{
			return true;
		}

		#endregion
	}

	/// <summary>
	/// One descriptor row, despite the plural class name. StoredValueCardID has the same key type
	/// as the parent's key, and instances are held in DbStoredValueCard.Descriptors.
	/// </summary>
	public class DbStoredValueCardDescriptors : DbRecordBase
    {
        #region Properties


        [DbField]
        public DbKey.StoredValueCardDescID StoredValueCardDescID = new DbKey.StoredValueCardDescID();
        
        [DbField]
        public DbKey.StoredValueCardID StoredValueCardID = new DbKey.StoredValueCardID();

        [DbField]
        public int DescType;

        [DbField]
        public int LineNumber;

        /// <summary>
        /// StringNumber is held as a DbStringEntry, the same type used for Name fields elsewhere,
        /// not as a number.
        /// </summary>
        [DbField]
        public DbStringEntry StringNumber = new DbStringEntry();

        #endregion

        #region File Functions

		/// <summary>
		/// REFERENCES_FILE
		/// </summary>
		public static bool ReferencesFile(string args)
		{
			// Matches only STORED_VALUE_CARD_DESCRIPTOR, a name that
			// DbStoredValueCard.ReferencesFile also accepts.
			if (args.ToUpper() == "STORED_VALUE_CARD_DESCRIPTOR")
				return true;
			else
				return false;
		}

        #endregion
    }


	/// <summary>
	/// Stored value card record keyed by StoredValueCardID, with its descriptor rows in
	/// Descriptors. Most settings come as a short type field paired with a long item field,
	/// followed by an int receipts count.
	/// </summary>
	public class DbStoredValueCard : DbRecordBase
    {
        #region Properties

        [DbField]
        public DbKey.StoredValueCardID StoredValueCardID = new DbKey.StoredValueCardID();        
        
        [DbField]
        public int ObjectNumber;

        [DbField]
        public DbKey.HierStrucID HierStrucID = new DbKey.HierStrucID();

        [DbField]
        public DbKey.InterfaceID InterfaceID = new DbKey.InterfaceID();  

        [DbField]
        public short IssueType;
        
		/// <summary>
		/// IssueItem is a long, while its paired IssueType is a short. The other Type/Item pairs
		/// follow the same widths.
		/// </summary>
		[DbField]
		public long IssueItem;

		[DbField]
        public short IssuePointsType;

        [DbField]
        public long IssuePointsItem;

        [DbField]
        public int IssueReceipts;

        [DbField]
        public short ActivateType;

        [DbField]
        public long ActivateItem;

        [DbField]
        public int ActivateReceipts;

        [DbField]
        public short ReloadType;

        [DbField]
        public long ReloadItem;

        [DbField]
        public int ReloadReceipts;

        [DbField]
        public long RedeemItem;

        [DbField]
        public long RedeemPointsItem;

        [DbField]
        public int RedeemReceipts;

        [DbField]
        public int RedeemAuthReceipts;

        [DbField]
        public long CashOutItem;

        [DbField]
        public short CouponType;

        [DbField]
        public long CouponItem;

        [DbField]
        public short OtherType;

        [DbField]
        public long IssueOtherItem;

        [DbField]
        public long ActivateOtherItem;
        
        [DbField]
        public long ReloadOtherItem;
        
        [DbField]
        public int OtherReceipts;

        /// <summary>
        /// Serialized as a Descriptors element with one Descriptor element per item. The list
        /// starts empty.
        /// </summary>
        [XmlArray(ElementName = "Descriptors")]
        [XmlArrayItem(ElementName = "Descriptor")]
        public List<DbStoredValueCardDescriptors> Descriptors = new List<DbStoredValueCardDescriptors>();

        #endregion

        #region Methods

		/// <summary>
		/// REFERENCES_FILE
		/// </summary>
		public static bool ReferencesFile(string args)
		{
			// Returns true for the card table and for its descriptor table. Any other name, such
			// as "STORED_VALUE_CARDS", returns false because the comparison is exact after
			// uppercasing.
			if (args.ToUpper() == "STORED_VALUE_CARD")
				return true;
			else if (args.ToUpper() == "STORED_VALUE_CARD_DESCRIPTOR")
				return true;
			else
				return false;
		}


        #endregion

		#region DbRecordBase Functions


		public override int GetObjectNumber()
		{
			return ObjectNumber;
		}


		public override bool SupportsObjectNumber()
		{
			return true;
		}

		#endregion
	}


	/// <summary>
	/// Revenue center configuration keyed by RevCtrID. ObjectNumber is reported through
	/// DbRecordBase.
	/// </summary>
	public class DbRvcConfiguration : DbRecordBase
	{
		#region Properties

		[DbField]
		public DbKey.RevCtrID RevCtrID = new DbKey.RevCtrID();

		[DbField]
		public int ObjectNumber;

		[DbField]
		public bool IsActive;

        [DbField]
        public bool IsLdsActive;

        /// <summary>
        /// RvcGroupMask has no initializer, so it is null until assigned. DbStringEntry fields
        /// elsewhere start as instances.
        /// </summary>
        [DbField]
        public string RvcGroupMask;

		#endregion

		#region File Functions

		/// <summary>
		/// REFERENCES_FILE
		/// </summary>
		public static bool ReferencesFile(string args)
		{
			// The table it matches is REVENUE_CENTER, which is not derived from the class name.
			if (args.ToUpper() == "REVENUE_CENTER")
				return true;
			else
				return false;
		}

		#endregion

		#region DbRecordBase Functions


		public override int GetObjectNumber()
		{
			return ObjectNumber;
		}


		public override bool SupportsObjectNumber()
		{
			return true;
		}

		#endregion
	}

	/// <summary>
	/// Order type parameters keyed by OrdTypParamID. The class has no ObjectNumber field, so
	/// OrdTypeIndex is reported as the object number.
	/// </summary>
	public class DbOrderTypeParameter : DbRecordBase
	{
		#region Properties

		[DbField]
		public DbKey.OrdTypParamID OrdTypParamID = new DbKey.OrdTypParamID();

		[DbField]
		public DbKey.HierStrucID HierStrucID = new DbKey.HierStrucID();

		/// <summary>
		/// TaxMask and OrderDeviceMask are strings with no initializer, so both are null until
		/// assigned.
		/// </summary>
		[DbField]
		public string TaxMask;

		[DbField]
		public int OrdTypeIndex;

		/// <summary>
		/// OtIsActive is stored on its own and is not tied to the Active property, which reads
		/// OrderTypeOptionBits bit 1.
		/// </summary>
		[DbField]
		public bool OtIsActive;

		/// <summary>
		/// Bits(11) backs the eleven getter-only flags below, which read bits 1 through 11 in
		/// order.
		/// </summary>
		[DbField]
		public Bits OrderTypeOptionBits = new Bits(11);

		[DbField(ReadOnly = true)]
		public bool Active
		{
			get { return OrderTypeOptionBits.CheckBit(1); }
		}

		[DbField(ReadOnly = true)]
		public bool PrintRcptGc
		{
			get { return OrderTypeOptionBits.CheckBit(2); }
		}

		[DbField(ReadOnly = true)]
		public bool PrintReq
		{
			get { return OrderTypeOptionBits.CheckBit(3); }
		}

		[DbField(ReadOnly = true)]
		public bool PrintVdu
		{
			get { return OrderTypeOptionBits.CheckBit(4); }
		}

		[DbField(ReadOnly = true)]
		public bool NoPostTipTotals
		{
			get { return OrderTypeOptionBits.CheckBit(5); }
		}

		[DbField(ReadOnly = true)]
		public bool AutoComboRecognition
		{
			get { return OrderTypeOptionBits.CheckBit(6); }
		}

		[DbField(ReadOnly = true)]
		public bool TransCancelDefault
		{
			get { return OrderTypeOptionBits.CheckBit(7); }
		}

		[DbField(ReadOnly = true)]
		public bool EnableRoutingOrderByOrderType
		{
			get { return OrderTypeOptionBits.CheckBit(8); }
		}

		[DbField(ReadOnly = true)]
		public bool AllowItemPrintOnItemAllPrepDone
		{
			get { return OrderTypeOptionBits.CheckBit(9); }
		}

		[DbField(ReadOnly = true)]
		public bool SuppressDiningCourse
		{
			get { return OrderTypeOptionBits.CheckBit(10); }
		}

		[DbField(ReadOnly = true)]
		public bool ExemptInclTax
		{
			get { return OrderTypeOptionBits.CheckBit(11); }
		}

		[DbField]
		public string OrderDeviceMask;

		[DbField]
		public int KdsHighlightSchemeID;

		[DbField]
		public int OrderMethodObjNum;

		[DbField]
		public int OverrideQuoteTime;

		#endregion

		#region File Functions

		/// <summary>
		/// REFERENCES_FILE
		/// </summary>
		public static bool ReferencesFile(string args)
		{
			if (args.ToUpper() == "ORDER_TYPE_PARAMETER")
				return true;
			else
				return false;
		}

		#endregion

		#region DbRecordBase Functions


		public override int GetObjectNumber()
		{
			// For example, a record with OrdTypeIndex 3 reports 3 from GetObjectNumber.
			return OrdTypeIndex;
		}

		public override bool SupportsObjectNumber()
		{
			return true;
		}

		#endregion

	}

	/// <summary>
	/// Order device record keyed by OrderDeviceID. Its KdsOrderDeviceParamsID has the key type of
	/// DbKdsOrderDevice. The class overrides no DbRecordBase hooks.
	/// </summary>
	public class DbOrderDevice : DbRecordBase
	{
		#region Properties

		[DbField]
		public DbKey.OrderDeviceID OrderDeviceID = new DbKey.OrderDeviceID();

		[DbField]
		public DbKey.HierStrucID HierStrucID = new DbKey.HierStrucID();

		[DbField]
		public short OrdDvcIndex;

		[DbField]
		public short OrdDvcType;

		[DbField]
		public short SortType;

		[DbField]
		public short MaxChitLines;

		[DbField]
		public short VduScreenConfig;

		[DbField]
		public int VduOrderTimeout;

		/// <summary>
		/// Primary and backup targets are each a short type plus a long ID. DeviceID and
		/// BackupDeviceID below are separate DbKey.DeviceID fields.
		/// </summary>
		[DbField]
		public short PrimaryType;

		[DbField]
		public long PrimaryID;

		[DbField]
		public short BackupType;

		[DbField]
		public long BackupID;

		[DbField]
		public DbStringEntry Header = new DbStringEntry();

		[DbField]
		public int LineFeedsBeforeOrder;

		[DbField]
		public int LineFeedsAfterOrder;

		[DbField]
		public short DOMType;

		/// <summary>
		/// Bits(26) backs the 26 getter-only print and display flags below, which read bits 1
		/// through 26.
		/// </summary>
		[DbField]
		public Bits OptionBits = new Bits(26);

		[DbField]
		public DbKey.DeviceID DeviceID = new DbKey.DeviceID();

		[DbField]
		public DbKey.DeviceID BackupDeviceID = new DbKey.DeviceID();

		[DbField]
		public string CustomName;

		/// <summary>
		/// This int is separate from RedirectOrderDeviceID further down, which is a
		/// DbKey.OrderDeviceID.
		/// </summary>
		[DbField]
		public int PmcRedirectOrderDeviceID;

		[DbField(ReadOnly = true)]
		public bool PrintTransName
		{
			get { return OptionBits.CheckBit(1); }
		}

		[DbField(ReadOnly = true)]
		public bool PrintSeatLineInRed
		{
			get { return OptionBits.CheckBit(2); }
		}

		[DbField(ReadOnly = true)]
		public bool PrintDopplebon
		{
			get { return OptionBits.CheckBit(3); }
		}

		[DbField(ReadOnly = true)]
		public bool PrintDopSummary
		{
			get { return OptionBits.CheckBit(4); }
		}

		[DbField(ReadOnly = true)]
		public bool NoPromptForBackup
		{
			get { return OptionBits.CheckBit(5); }
		}

		[DbField(ReadOnly = true)]
		public bool PrintSeatNumbers
		{
			get { return OptionBits.CheckBit(6); }
		}

		[DbField(ReadOnly = true)]
		public bool PrintRvc
		{
			get { return OptionBits.CheckBit(7); }
		}

		[DbField(ReadOnly = true)]
		public bool PartialCut
		{
			get { return OptionBits.CheckBit(8); }
		}

		[DbField(ReadOnly = true)]
		public bool VoidLine
		{
			get { return OptionBits.CheckBit(9); }
		}

		[DbField(ReadOnly = true)]
		public bool HiliteCndmnt
		{
			get { return OptionBits.CheckBit(10); }
		}

		[DbField(ReadOnly = true)]
		public bool PrintBothNames
		{
			get { return OptionBits.CheckBit(11); }
		}

		[DbField(ReadOnly = true)]
		public bool WrapCndmnts
		{
			get { return OptionBits.CheckBit(12); }
		}

		[DbField(ReadOnly = true)]
		public bool PrintInfoBeforeHdr
		{
			get { return OptionBits.CheckBit(13); }
		}

		[DbField(ReadOnly = true)]
		public bool PrintInfoAfterHdr
		{
			get { return OptionBits.CheckBit(14); }
		}

		[DbField(ReadOnly = true)]
		public bool PrintInfoAfterTrlr
		{
			get { return OptionBits.CheckBit(15); }
		}

		[DbField(ReadOnly = true)]
		public bool PrintSecondaryItems
		{
			get { return OptionBits.CheckBit(16); }
		}

		[DbField(ReadOnly = true)]
		public bool BroadcastSecondaryItems
		{
			get { return OptionBits.CheckBit(17); }
		}

		[DbField(ReadOnly = true)]
		public bool PrintSecondaryHeader
		{
			get { return OptionBits.CheckBit(18); }
		}

		[DbField(ReadOnly = true)]
		public bool PrintSecondaryItemsInRed
		{
			get { return OptionBits.CheckBit(19); }
		}

		[DbField(ReadOnly = true)]
		public bool SuppressBlankLines
		{
			get { return OptionBits.CheckBit(20); }
		}

		[DbField(ReadOnly = true)]
		public bool ExcludeVoidedItems
		{
			get { return OptionBits.CheckBit(21); }
		}

		[DbField(ReadOnly = true)]
		public bool IntersperseLanguages
		{
			get { return OptionBits.CheckBit(22); }
		}

		[DbField(ReadOnly = true)]
		public bool PrintComboFlag
		{
			get { return OptionBits.CheckBit(23); }
		}

		[DbField(ReadOnly = true)]
		public bool PrintCourseHeader
		{
			get { return OptionBits.CheckBit(24); }
		}

		[DbField(ReadOnly = true)]
		public bool PrintPrefixOnSeparateLine
		{
			get { return OptionBits.CheckBit(25); }
		}

		[DbField(ReadOnly = true)]
		public bool PrintSingleWide
		{
			get { return OptionBits.CheckBit(26); }
		}


		/// <summary>
		/// Same key type as DbKdsOrderDevice.KdsOrderDeviceParamsID.
		/// </summary>
		[DbField]
		public DbKey.KdsOrderDeviceParamsID KdsOrderDeviceParamsID = new DbKey.KdsOrderDeviceParamsID();

		[DbField]
		public DbKey.OrderDeviceID RedirectOrderDeviceID = new DbKey.OrderDeviceID();

		/// <summary>
		/// PmcOptionBits has one bit, exposed through the only settable flag in this file,
		/// TempRedirectActive.
		/// </summary>
		[DbField]
		public Bits PmcOptionBits = new Bits(1);
		/// <summary>
		/// TempRedirectActive is not tagged DbField. Its state lives only in PmcOptionBits bit 1,
		/// and PmcOptionBits is the field that carries the DbField tag.
		/// </summary>
		public bool TempRedirectActive
		{
			get { return PmcOptionBits.CheckBit(1); }
			set
			{
				// Assigning true calls SetBit(1) and assigning false calls ResetBit(1). No other
				// bit of PmcOptionBits is touched.
				if (value)
				{
					PmcOptionBits.SetBit(1);
				}
				else
				{
					PmcOptionBits.ResetBit(1);
				}
			}
		}

		/// <summary>
		/// LangID, Lang2ID and Lang3ID each start as their own DbKey.LangID instance.
		/// </summary>
		[DbField]
		public DbKey.LangID LangID = new DbKey.LangID();

		[DbField]
		public DbKey.LangID Lang2ID = new DbKey.LangID();

		[DbField]
		public DbKey.LangID Lang3ID = new DbKey.LangID();

		[DbField]
		public long SecondaryBackupID;

		[DbField]
		public int CondimentSortType;

		[DbField]
		public int MenuItemPrintingType;
		#endregion

		#region File Functions

		/// <summary>
		/// REFERENCES_FILE
		/// </summary>
		public static bool ReferencesFile(string args)
		{
			if (args.ToUpper() == "ORDER_DEVICE")
				return true;
			else
				return false;
		}

		#endregion
	}

    /// <summary>
    /// KDS parameters keyed by KdsOrderDeviceParamsID. DbOrderDevice points here through the same
    /// key type, and the linked order devices are held in LinkedOrderDevices.
    /// </summary>
    public class DbKdsOrderDevice : DbRecordBase
    {
        #region Properties

        [DbField]
        public DbKey.KdsOrderDeviceParamsID KdsOrderDeviceParamsID = new DbKey.KdsOrderDeviceParamsID();
        
        [DbField]
        public DbKey.HierStrucID HierStrucID = new DbKey.HierStrucID();

        [DbField]
        public int SendToPanel;

        [DbField]
        public int BeepOnNewOrder;

        [DbField]
        public int Course1FirstAlertTimeout;

        [DbField]
        public int Course1SecondAlertTimeout;

        [DbField]
        public int OtherCourse1stAlertTimeout;

        [DbField]
        public int OtherCourse2ndAlertTimeout;

        [DbField]
        public short AddSortRule;

        [DbField]
        public short ModifySortRule;

        [DbField]
        public short VoidSortRule;

        [DbField]
        public int AddHighlightObjNum;

        [DbField]
        public int ModifyHighlightObjNum;

        [DbField]
        public int VoidHighlightObjNum;

        [DbField]
        public int NewOrderTimeout;

        /// <summary>
        /// Bits(31) backs the 31 getter-only flags below, which read bits 1 through 31.
        /// </summary>
        [DbField]
        public Bits OptionBits = new Bits(31);

        [DbField(ReadOnly = true)]
        public bool Consolidate
        {
            get { return OptionBits.CheckBit(1); }
        }

        [DbField(ReadOnly = true)]
        public bool SortVoidsToTop
        {
            get { return OptionBits.CheckBit(2); }
        }

        [DbField(ReadOnly = true)]
        public bool SingleItemPerSuborder
        {
            get { return OptionBits.CheckBit(3); }
        }

        [DbField(ReadOnly = true)]
        public bool PrintOnPrepDone
        {
            get { return OptionBits.CheckBit(4); }
        }

        [DbField(ReadOnly = true)]
        public bool PrintOnExpoDone
        {
            get { return OptionBits.CheckBit(5); }
        }

        [DbField(ReadOnly = true)]
        public bool PrintOnAllPrepDone
        {
            get { return OptionBits.CheckBit(6); }
        }

        [DbField(ReadOnly = true)]
        public bool SortbySeat
        {
            get { return OptionBits.CheckBit(7); }
        }

        [DbField(ReadOnly = true)]
        public bool ChangePriorityWhenAppDone
        {
            get { return OptionBits.CheckBit(8); }
        }

        [DbField(ReadOnly = true)]
        public bool DisplaySubtotal
        {
            get { return OptionBits.CheckBit(9); }
        }

        [DbField(ReadOnly = true)]
        public bool NoVoids
        {
            get { return OptionBits.CheckBit(10); }
        }

        [DbField(ReadOnly = true)]
        public bool ShowMenuItemCount
        {
            get { return OptionBits.CheckBit(11); }
        }

        [DbField(ReadOnly = true)]
        public bool NoExpoDoneBeforePaid
        {
            get { return OptionBits.CheckBit(12); }
        }

        [DbField(ReadOnly = true)]
        public bool UnconsolidateAfterModifier
        {
            get { return OptionBits.CheckBit(13); }
        }

        [DbField(ReadOnly = true)]
        public bool CompressModifiers
        {
            get { return OptionBits.CheckBit(14); }
        }

        [DbField(ReadOnly = true)]
        public bool DisplayNewOrders
        {
            get { return OptionBits.CheckBit(15); }
        }

        [DbField(ReadOnly = true)]
        public bool ExpoDoneExempt
        {
            get { return OptionBits.CheckBit(16); }
        }

        [DbField(ReadOnly = true)]
        public bool PrintCourseHeader
        {
            get { return OptionBits.CheckBit(17); }
        }

        /// <summary>
        /// DoNotConsolidate is bit 18, separate from Consolidate at bit 1, so this class does not
        /// stop both from being set at once.
        /// </summary>
        [DbField(ReadOnly = true)]
        public bool DoNotConsolidate
        {
            get { return OptionBits.CheckBit(18); }
        }

        [DbField(ReadOnly = true)]
        public bool NoPrepDoneBeforePaid
        {
            get { return OptionBits.CheckBit(19); }
        }

        [DbField(ReadOnly = true)]
        public bool ShowPreviousCourseIndicator
        {
            get { return OptionBits.CheckBit(20); }
        }

        [DbField(ReadOnly = true)]
        public bool DisableDoubleTouchBump
        {
            get { return OptionBits.CheckBit(21); }
        }

        [DbField(ReadOnly = true)]
        public bool MatchVoidsWithOrderChits
        {
            get { return OptionBits.CheckBit(22); }
        }

        [DbField(ReadOnly = true)]
        public bool SortbyPrintGroup
        {
            get { return OptionBits.CheckBit(23); }
        }

        [DbField(ReadOnly = true)]
        public bool PrintCheckOnExpoDone
        {
            get { return OptionBits.CheckBit(24); }
        }

        [DbField(ReadOnly = true)]
        public bool AlertsBasedOnSentTime
        {
            get { return OptionBits.CheckBit(25); }
        }

        [DbField(ReadOnly = true)]
        public bool AllowMarkedDone
        {
            get { return OptionBits.CheckBit(26); }
        }

        [DbField(ReadOnly = true)]
        public bool SuppressCheckTotal
        {
            get { return OptionBits.CheckBit(27); }
        }

        [DbField(ReadOnly = true)]
        public bool PrintDeliChit
        {
            get { return OptionBits.CheckBit(28); }
        }

        [DbField(ReadOnly = true)]
        public bool PrintOnItemAllPrepDone
        {
            get { return OptionBits.CheckBit(29); }
        }

        [DbField(ReadOnly = true)]
        public bool SuppressGuestCheckIDonPrintedChits
        {
            get { return OptionBits.CheckBit(30); }
        }

        [DbField(ReadOnly = true)]
        public bool AlwaysShowQuantity
        {
            get { return OptionBits.CheckBit(31); }
        }

        [DbField]
        public int BeepOnPrioritizeOrder;

        [DbField]
        public int BeepOnVIPOrder;

        [DbField]
        public int BeepOnRushOrder;

        /// <summary>
        /// The runner chit printers use DbKey.DeviceID, while PrimaryPrinterID and BackupPrinterID
        /// use DbKey.PrinterID.
        /// </summary>
        [DbField]
        public DbKey.DeviceID PrimaryRunnerChitPrinterID = new DbKey.DeviceID();

        [DbField]
        public DbKey.DeviceID BackupRunnerChitPrinterID = new DbKey.DeviceID();

        [DbField]
        public DbKey.PrinterID PrimaryPrinterID = new DbKey.PrinterID();

        [DbField]
        public DbKey.PrinterID BackupPrinterID = new DbKey.PrinterID();

        [DbField]
        public int OrderAppearanceDelay;

        /// <summary>
        /// Serialized as a LinkedOrderDevices element with one LinkedOrderDevice element per item.
        /// The list starts empty.
        /// </summary>
        [XmlArray(ElementName = "LinkedOrderDevices")]
        [XmlArrayItem(ElementName = "LinkedOrderDevice")]
        public List<DbLinkedOrderDevice> LinkedOrderDevices = new List<DbLinkedOrderDevice>();

        #endregion

        #region File Functions

		/// <summary>
		/// REFERENCES FILE
		/// </summary>
		public static bool ReferencesFile(string args)
		{
			// Returns true for the parameters table and for KDS_LINKED_ORDER_DEVICES, the table
			// whose rows fill LinkedOrderDevices.
			if (args.ToUpper() == "KDS_ORDER_DEVICE_PARAMETERS")
				return true;
			else if (args.ToUpper() == "KDS_LINKED_ORDER_DEVICES")
				return true;
			else
				return false;
		}

        #endregion
    }

    /// <summary>
    /// Link row whose KdsOrderDeviceParamsID has the parent's key type and whose OrderDeviceID has
    /// the order device key type.
    /// </summary>
    public class DbLinkedOrderDevice : DbRecordBase
    {
        #region Properties

        [DbField]
        public DbKey.KdsLinkedOrderDeviceId KdsLinkedOrderDeviceId = new DbKey.KdsLinkedOrderDeviceId();

        [DbField]
        public DbKey.HierStrucID HierStrucID = new DbKey.HierStrucID();

        [DbField]
        public DbKey.KdsOrderDeviceParamsID KdsOrderDeviceParamsID = new DbKey.KdsOrderDeviceParamsID();

        [DbField]
        public DbKey.OrderDeviceID OrderDeviceID = new DbKey.OrderDeviceID();

        #endregion

        #region File Functions

        /// <summary>
		/// REFERENCE FILE
		/// </summary>
		public static bool ReferencesFile(string args)
		{
			if (args.ToUpper() == "KDS_LINKED_ORDER_DEVICES")
				return true;
			else
				return false;
		}

        #endregion
    }

	/// <summary>
	/// Screen lookup record that reports SluIndex as its object number and Name as its name.
	/// </summary>
	public class DbScreenLookup : DbRecordBase
	{
		#region Properties

		[DbField]
		public DbKey.SluID SluID = new DbKey.SluID();
		
		[DbField]
		public DbKey.HierStrucID HierStrucID = new DbKey.HierStrucID();
		
		[DbField]
		public DbStringEntry Name = new DbStringEntry();
		
		/// <summary>
		/// SluType is typed as the ScreenLookupType enum, not as a raw number.
		/// </summary>
		[DbField]
		public ScreenLookupType SluType;
		
		[DbField]
		public int DeviceType;
		
		[DbField]
		public int SluIndex;
		
		[DbField]
		public long PosRef;

		#endregion

		#region File Functions

		/// <summary>
		/// REFERENCES FILE
		/// </summary>
		public static bool ReferencesFile(string args)
		{
			if (args.ToUpper() == "SCREEN_LOOKUP")
				return true;
			else
				return false;
		}

		#endregion

		#region DbRecordBase Functions

		public override int GetObjectNumber()
		{
			// For example, SluIndex 12 makes GetObjectNumber return 12.
			return SluIndex;
		}

		public override bool SupportsObjectNumber()
		{
			return true;
		}

		public override DbStringEntry GetName()
		{
			return Name;
		}

		public override bool SupportsName()
		{
			return true;
		}

		#endregion

	}
}
