/*
 * Holds the records for menu levels, menu level entries, condiment sets and condiment set
 * condiments as DbField-tagged fields on DbRecordBase. DbMenuLevel and DbCondimentSet keep their
 * child rows in XML-serialized lists, and their ReferencesFile accepts both their own table and
 * the child table. The child classes match only their own table. Most flags are getter-only
 * properties over Bits fields. DbMenuLevel and DbCondimentSet report an object number and a name,
 * DbMenuLevelEntry reports only a name, and DbCondimentSetCondiment overrides neither.
 */
using System.Collections.Generic;
using System.Xml.Serialization;
using Elmetor.PosCore.Extensibility.DataStore.DbEnums;
using static Elmetor.PosCore.Extensibility.DataStore.DbRecords.DbKey;

namespace Elmetor.PosCore.Extensibility.DataStore.DbRecords
{
    /// <summary>
    /// Child row of a menu level. Its MenuLevelID has the parent's key type, and instances are held
    /// in DbMenuLevel.MenuLevelEntries.
    /// </summary>
    public class DbMenuLevelEntry : DbRecordBase
    {
        #region Properties

        [DbField]
        public DbKey.MenuLevelEntryID MenuLevelEntryID = new DbKey.MenuLevelEntryID();

        [DbField]
        public int MenuLvlIndex;

        [DbField]
        public DbStringEntry Prefix = new DbStringEntry();

        [DbField]
        public DbStringEntry Suffix = new DbStringEntry();

        [DbField]
        public short EntryType;

        /// <summary>
        /// Bits(2) backs Default at bit 1 and Anonymous at bit 2.
        /// </summary>
        [DbField]
        public Bits OptionBits = new Bits(2);

        [DbField(ReadOnly = true)]
        public bool Default
        {
            get { return OptionBits.CheckBit(1); }
        }

        [DbField(ReadOnly = true)]
        public bool Anonymous
        {
            get { return OptionBits.CheckBit(2); }
        }

        [DbField]
        public DbKey.HierStrucID HierStrucID = new DbKey.HierStrucID();

        [DbField] 
        public DbKey.MenuLevelID MenuLevelID = new DbKey.MenuLevelID();

        [DbField]
        public DbStringEntry Name = new DbStringEntry();

		/// <summary>
		/// REFERENES_FILE
		/// </summary>
		public static bool ReferencesFile(string args)
		{
			if (args.ToUpper() == "MENU_LEVEL_ENTRY")
				return true;
			else
				return false;
		}

		#endregion

		#region DbRecordBase Functions


		/// <summary>
		/// Only the name is overridden. MenuLvlIndex is not reported as an object number.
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
	/// Menu level record keyed by MenuLevelID that holds its entries and reports ObjectNumber and
	/// Name.
	/// </summary>
	public class DbMenuLevel : DbRecordBase
    {
        #region Properties

        [DbField]
        public DbKey.MenuLevelID MenuLevelID = new DbKey.MenuLevelID();
        
        [DbField]
        public int ObjectNumber;

        /// <summary>
        /// The field has the same name as its enum type, MenuLevelType.
        /// </summary>
        [DbField]
        public MenuLevelType MenuLevelType;

        [DbField]
        public Bits OptionBits = new Bits(2);

        [DbField(ReadOnly = true)]
        public bool RePressRevertsToDefault
        {
            get { return OptionBits.CheckBit(1); }
        }

        [DbField(ReadOnly = true)]
        public bool BoundToParent
        {
            get { return OptionBits.CheckBit(2); }
        }
        
        [DbField]
        public DbKey.HierStrucID HierStrucID = new DbKey.HierStrucID();

        [DbField]
        public int DefaultMasterGroupObjNum;

        [DbField]
        public DbStringEntry Name = new DbStringEntry();

        /// <summary>
        /// Serialized as MenuLevelEntries with one MenuLevelEntry element per item, the same
        /// element names that DbMenuItemDefinition uses for a different item type.
        /// </summary>
        [XmlArray(ElementName = "MenuLevelEntries")]
        [XmlArrayItem(ElementName = "MenuLevelEntry")]
        public List<DbMenuLevelEntry> MenuLevelEntries = new List<DbMenuLevelEntry>();

		/// <summary>
		/// REFERENES_FILE
		/// </summary>
		public static bool ReferencesFile(string args)
		{
			// Returns true for MENU_LEVEL and for MENU_LEVEL_ENTRY, matching the rows held in
			// MenuLevelEntries.
			if (args.ToUpper() == "MENU_LEVEL")
				return true;
			else if (args.ToUpper() == "MENU_LEVEL_ENTRY")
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
    /// Condiment row in a set, joined through CondimentSetID and held in DbCondimentSet.Condiments.
    /// </summary>
    public class DbCondimentSetCondiment : DbRecordBase
    {
        #region Properties

        [DbField]
        public DbKey.CondimentSetCondID CondimentSetCondID = new DbKey.CondimentSetCondID();
        
        [DbField]
        public int DefaultCount;

        [DbField]
        public short PriceLevel;

        [DbField]
        public short SortOrder;

        [DbField]
        public short DefLevel;

        /// <summary>
        /// Only bit 1 is read, by PersistOnPlain.
        /// </summary>
        [DbField]
        public Bits OptionBits = new Bits(1);

        [DbField]
        public DbKey.HierStrucID HierStrucID = new DbKey.HierStrucID();

        [DbField]
        public int MenuItemMasterObjNum;

        [DbField]
        public DbKey.CondimentSetID CondimentSetID = new DbKey.CondimentSetID();

        /// <summary>
        /// Here DisplayWhenInDefaultState and ChargeForEntireSalesCount are plain settable bools.
        /// DbMenuItemDefaultCondiment derives flags with the same names from its OptionBits
        /// instead.
        /// </summary>
        [DbField]
        public bool DisplayWhenInDefaultState;
        
        [DbField(ReadOnly = true)]
        public bool PersistOnPlain
        {
            get { return OptionBits.CheckBit(1); }
        }
        
        [DbField]
        public bool ChargeForEntireSalesCount;
        #endregion

        #region File Functions

		/// <summary>
		/// REFERENCES_FILE
		/// </summary>
		public static bool ReferencesFile(string args)
        {
			if (args.ToUpper() == "CONDIMENT_SET_CONDIMENT")
				return true;
			else
				return false;
        }

        #endregion
    }

	/// <summary>
	/// Condiment set keyed by CondimentSetID that holds its condiments and reports ObjectNumber and
	/// Name.
	/// </summary>
	public class DbCondimentSet : DbRecordBase
    {
        #region Properties

        [DbField]
        public DbKey.CondimentSetID CondimentSetID = new DbKey.CondimentSetID();
        
        [DbField]
        public int ObjectNumber;

        [DbField]
        public DbKey.HierStrucID HierStrucID = new DbKey.HierStrucID();

        [DbField]
        public DbStringEntry Name = new DbStringEntry();

        [XmlArray(ElementName = "Condiments")]
        [XmlArrayItem(ElementName = "Condiment")]
        public List<DbCondimentSetCondiment> Condiments = new List<DbCondimentSetCondiment>();

        #endregion

        #region File Functions

        public static bool ReferencesFile(string args)
        {
            // Two separate checks with the same effect as the else-if chains elsewhere: the set
            // table and its condiment table return true, and any other name returns false.
            if (args.ToUpper() == "CONDIMENT_SET")
                return true;
            if (args.ToUpper() == "CONDIMENT_SET_CONDIMENT")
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
