/***********************************************************
 *   DbKdsThemePeriod
 * 
 ***********************************************************/
using wsDataStoreTaskLib;
using Elmetor.PosCore.DataStore;
using Elmetor.PosCore.DataStore.RawRecords;

namespace Elmetor.PosCore.DataStore.DbRecords
{
    /// <summary>
    /// A period of a KDS theme, with an object number, a name, and an effectivity window. Create
    /// joins the window from the EFFECTIVITY file using the period's EffectivityID.
    /// </summary>
    public class DbKdsThemePeriod : DbRecordBase
    {
        public DbKey.KdsThemePeriodID KdsThemePeriodID;
        public DbKey.HierStrucID HierStrucID;
        public int ObjectNumber;
        public DbStringEntry Name;
        public DbKey.EffectivityID EffectivityID;
        public DbKey.KdsThemeID KdsThemeID;


        /// <summary>
        /// Preallocated so that Effectivity is never null. When no EFFECTIVITY row matches, its
        /// fields keep whatever defaults a new DbEffectivity has.
        /// </summary>
        public DbEffectivity Effectivity = new DbEffectivity();

        /// <summary>
        /// EFFECTIVITY also matches, because Create copies fields from that file into Effectivity.
        /// The match is case-insensitive; a null args throws.
        /// </summary>
        public static bool ReferencesFile(string args)
        {

            if (args.ToUpper() == "KDS_THEME_PERIOD")
            {
                return true;
            }
            if (args.ToUpper() == "EFFECTIVITY")
            {
                return true;
            }
            return false;
        }

        override public int GetObjectNumber()
        {
            return ObjectNumber;
        }

        override public bool SupportsObjectNumber()
        {
            return true;
        }

        override public DbStringEntry GetName()
        {
            return Name;
        }

        override public bool SupportsName()
        {
            return true;
        }

        /// <summary>
        /// Fills the period from source first and throws PartNotFound if source is not a
        /// KDS_THEME_PERIOD. Only then does it look up the effectivity row, using the key just
        /// read.
        /// </summary>
        internal static DbKdsThemePeriod Create(DataStoreClient ds, long kdsThemePeriodID, object source)
        {
            var newRec = new DbKdsThemePeriod();

            if (source is KDS_THEME_PERIOD)
            {

                var record = (KDS_THEME_PERIOD)source;

                newRec.KdsThemePeriodID = new DbKey.KdsThemePeriodID(record.KdsThemePeriodID);
                newRec.HierStrucID = new DbKey.HierStrucID(record.HierStrucID);
                newRec.ObjectNumber = record.ObjectNumber;
                // Name is filled through the data store client from the record's NameID.
                newRec.Name.Initialize(ds, record.NameID);
                newRec.EffectivityID = new DbKey.EffectivityID(record.EffectivityID);
                newRec.KdsThemeID = new DbKey.KdsThemeID(record.KdsThemeID);
            }
            else
            {
                throw new DataStoreFailedException(DataStoreStatus.PartNotFound, "KDS_THEME_PERIOD", RawFileType.KDS_THEME_PERIOD);
            }

            // The EffectivityID read from source is cast to long for the lookup. A null result
            // skips the copy below and leaves the preallocated Effectivity untouched.
            var element_EFFECTIVITY = ds.Find_EFFECTIVITY_By_EffectivityID((long)newRec.EffectivityID);
            if (element_EFFECTIVITY != null)
            {
                newRec.Effectivity.EffectivityID = new DbKey.EffectivityID(element_EFFECTIVITY.EffectivityID);
                newRec.Effectivity.HierStrucID = new DbKey.HierStrucID(element_EFFECTIVITY.HierStrucID);
                newRec.Effectivity.StartDateTime = element_EFFECTIVITY.StartDateTime;
                newRec.Effectivity.EndDateTime = element_EFFECTIVITY.EndDateTime;
                newRec.Effectivity.ActiveStartTime = element_EFFECTIVITY.ActiveStartTime;
                newRec.Effectivity.ActiveEndTime = element_EFFECTIVITY.ActiveEndTime;
                // All seven effectivity fields are copied one by one; a field added to
                // DbEffectivity must be added here too.
                newRec.Effectivity.RecurrenceDayOfWeek = element_EFFECTIVITY.RecurrenceDayOfWeek;
            }

            return newRec;
        }
    }
}
