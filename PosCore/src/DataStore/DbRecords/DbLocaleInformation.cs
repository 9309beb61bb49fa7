/*
 * Maps a raw LOCALE_INFORMATION row into a locale record that carries the decimal and thousands
 * separator strings next to the key, hierarchy link, name and object number. Create checks the
 * source type, then copies each field. The separators stay strings, so multi-character or empty
 * values pass through unchanged.
 */
namespace Elmetor.PosCore.DataStore.DbRecords
{
   public class DbLocaleInformation : DbRecordBase
   {
      static public bool ReferencesFile(string args)
      {
         if (args.ToUpper() == "LOCALE_INFORMATION") { return true; }
         return false;
      }

      // Attributes
      public DbKey.LocaleInfoID LocaleInfoID;              // PKeyUI
       public DbKey.HierStrucID HierStrucID;                // FKey
       public DbStringEntry Name;                           // StringID
       public int ObjectNumber;                             // Counter
       /// <summary>
       /// Copied verbatim from the row, with no check on length or content.
       /// </summary>
       public string DecimalSeparator;                      // String
       public string ThousandsSeparator;                    // String

      public override int GetObjectNumber() { return this.ObjectNumber; }
      public override bool SupportsObjectNumber() { return true; }

      public override DbStringEntry GetName() { return this.Name; } 
      public override bool SupportsName() { return true; }

        /// <summary>
        /// Throws PartNotFound for null or any source other than a RawRecords.LOCALE_INFORMATION;
        /// on success every field comes from that one row.
        /// </summary>
        internal static DbLocaleInformation Create(DataStoreClient ds, int localeInfoID, object source)
        {
            DbLocaleInformation result = new DbLocaleInformation();
            if (source is RawRecords.LOCALE_INFORMATION)
            {
                RawRecords.LOCALE_INFORMATION raw = (RawRecords.LOCALE_INFORMATION)source;

                result.LocaleInfoID = new DbKey.LocaleInfoID(raw.LocaleInfoID);
                result.HierStrucID = new DbKey.HierStrucID(raw.HierStrucID);
                result.Name.Initialize(ds, raw.NameID);
                result.ObjectNumber = raw.ObjectNumber;
                result.DecimalSeparator = raw.DecimalSeparator;
                result.ThousandsSeparator = raw.ThousandsSeparator;
            }
            else { throw new DataStoreFailedException(DataStoreStatus.PartNotFound, "LOCALE_INFORMATION", RawFileType.LOCALE_INFORMATION); }

            return result;
        }

    }

}
