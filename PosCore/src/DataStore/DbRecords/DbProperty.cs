using Elmetor.PosCore.DataStore;
using Elmetor.PosCore.DataStore.RawRecords;

namespace Elmetor.PosCore.DataStore.DbRecords
{
    /// <summary>
    /// Property row together with its locale information, which is read in the same call.
    /// </summary>
    public class DbProperty : DbRecordBase
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="DbProperty"/> class.
        /// </summary>
        public DbProperty()
        {
        }

        //! <summary>
        //! This method tells whether or not the line passed in
        //! references the declared file.
        //! </summary>
        //!
        //! <param name="args">
        //! The arguments.
        //! </param>
        //!
        //! <returns>
        //! True if it succeeds, false if it fails.
        //! </returns>
        public static bool ReferencesFile(string args)
        {
            // Reports true for both PROPERTY and LOCALE_INFORMATION because Create also reads the
            // locale row.
            if (args.ToUpper() == "PROPERTY")
                return true;
            else if (args.ToUpper() == "LOCALE_INFORMATION")
                return true;
            else
                return false;
        }

        //---------------------------------------------------
        // Public Data members.
        //---------------------------------------------------
        /**
         * Property Identification ID (same value as TZI ID Number TZI ID - TZI Cucac File)
        */
        public DbKey.PropertyID PropertyID; // Property Identification ID
        /**
         * Is this a test property? (TRUE/NON-ZERO) or (FALSE/ZERO)
        */
        public bool TestProperty;
        /**
         * TZI Index (for use in Property Controller)
        */
        public int TZIndex;
        /**
         * Unique Reference to Locale Information (Record)
         with the information about the structure of a local currency "Cash on Hand," "Change Fund"
        */
        public DbKey.LocaleInfoID LocaleInfoID;
        /**
         * Simphony POS Platform
        */
        public int SimphonyPlatform;
        /// <summary>
        /// Created up front so the locale fields can be filled in directly; it stays at default
        /// values when no locale row matches.
        /// </summary>
        public DbLocaleInformation LocaleInfo = new DbLocaleInformation();

        /// <summary>
        /// The PROPERTY row must be passed as source, or PartNotFound is thrown before any locale
        /// lookup. propertyID is not used.
        /// </summary>
        internal static DbProperty Create(DataStoreClient ds, int propertyID, object source)
        {
            DbProperty record = new DbProperty();
            PROPERTY raw;
            if (source is PROPERTY)
            {
                raw = (PROPERTY)source;
                record.PropertyID = new DbKey.PropertyID(raw.PropertyID);
                record.TestProperty = raw.TestProperty;
                record.TZIndex = raw.TZIndex;
                record.LocaleInfoID = new DbKey.LocaleInfoID(raw.LocaleInfoID);
                record.SimphonyPlatform = raw.SimphonyPlatform;
            }
            else
            {
                throw new DataStoreFailedException(
                    DataStoreStatus.PartNotFound,
                    "PROPERTY",
                    RawFileType.PROPERTY);
            }
            // Just read up LocaleInformation
            LOCALE_INFORMATION localeInfo = ds.Find_LOCALE_INFORMATION_By_LocaleInfoID((int)record.LocaleInfoID);
            // A missing locale row is not an error; LocaleInfo then keeps its defaults.
            if (localeInfo != null)
            {
                record.LocaleInfo.LocaleInfoID = new DbKey.LocaleInfoID(localeInfo.LocaleInfoID);
                record.LocaleInfo.HierStrucID = new DbKey.HierStrucID(localeInfo.HierStrucID);
                record.LocaleInfo.Name.Initialize(ds, localeInfo.NameID);
                record.LocaleInfo.ObjectNumber = localeInfo.ObjectNumber;
                record.LocaleInfo.DecimalSeparator = localeInfo.DecimalSeparator;
                record.LocaleInfo.ThousandsSeparator = localeInfo.ThousandsSeparator;
            }
            return record;
        }
    }
}
