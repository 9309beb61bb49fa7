/*
 * Carries one combo row: keys, object number, name, priority, references to other records by
 * object number, an auto-combo algorithm and eleven option flags. The flag properties are
 * read-only views over OptionBits, so they change only when that Bits instance is altered. The
 * overrides let generic DbRecordBase code read the object number and name.
 */
using System;
using System;
using Elmetor.Data.BusinessEntities;
using System.Data.SqlClient;
using Elmetor.Platform.Cal;
using Elmetor.PosCore.Extensibility.DataStore;

namespace Elmetor.PosCore.Extensibility.DataStore.DbRecords
{
    public class DbCombo : DbRecordBase
    {
        public DbKey.ComboID ComboID = new DbKey.ComboID();
        public DbKey.HierStrucID HierStrucID = new DbKey.HierStrucID();
        public int ObjectNumber;
        public DbStringEntry Name = new DbStringEntry();
        public int Priority;
        public int MenuItemMasterObjNum;
        public int MainItemComboGroupObjNum;
        public ComboAlgorithm AutoComboAlgorithm;
        /// <summary>
        /// Sized for eleven flags. Each property below reads one position, 1 through 11, and none
        /// is left unread.
        /// </summary>
        public Bits OptionBits = new Bits(11);

        public Boolean NoAutoCombo
        {
            get { return (OptionBits.CheckBit(1)); }
        }

        public Boolean AllowPrevRoundAutoCombo
        {
            get { return (OptionBits.CheckBit(2)); }
        }

        public Boolean SizedComboMeal
        {
            get { return (OptionBits.CheckBit(3)); }
        }

        public Boolean AddSidePricesToMealPrice
        {
            get { return (OptionBits.CheckBit(4)); }
        }

        public Boolean PrintPricedSidesOnlyOnGuestCheck
        {
            get { return (OptionBits.CheckBit(5)); }
        }

        public Boolean CondimentsFree
        {
            get { return (OptionBits.CheckBit(6)); }
        }

        public Boolean NoBulkWithQuantityOrder
        {
            get { return (OptionBits.CheckBit(7)); }
        }

        public Boolean AllowIndividualSidesToBeResized
        {
            get { return (OptionBits.CheckBit(8)); }
        }

        public Boolean ExcludeFromComboMealChoices
        {
            get { return (OptionBits.CheckBit(9)); }
        }

        public Boolean KeepLastItemSelectedWhenOrderComplete
        {
            get { return (OptionBits.CheckBit(10)); }
        }

        public Boolean DefinedComboMeal
        {
            get { return (OptionBits.CheckBit(11)); }
        }

        /// <summary>
        /// Matches the COMBO table regardless of letter case by upper-casing the argument.
        /// "combo_side" becomes COMBO_SIDE and does not match here; DbComboSide matches that name.
        /// </summary>
        public static bool ReferencesFile(String args)
        {
            if (args.ToUpper() == "COMBO")
                return true;
            return false;
        }


        /// <summary>
        /// The object number is returned as stored, with no lookup or validation here.
        /// </summary>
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
    }
}
