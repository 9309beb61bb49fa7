/*
 * Converts one raw LOCALE_INFORMATION record into a DbLocaleInformation. It uses source directly
 * when it is that record type and otherwise looks the record up by localeInfoID, which throws
 * PartNotFound when nothing matches.
 */
namespace Elmetor.PosCore.Extensibility.DataStore.DbRecords
{
    internal class DbLocaleInformationFactory {
        internal static DbLocaleInformation Create(DataStoreClient ds, int localeInfoID, object source)
        {
            var retval = new DbLocaleInformation();

            RawRecords.LOCALE_INFORMATION r = null;
            if (source is RawRecords.LOCALE_INFORMATION)
            {
                r = ((RawRecords.LOCALE_INFORMATION)source);
            }
            else if ((r = ds.Find_LOCALE_INFORMATION_By_LocaleInfoID(localeInfoID)) == null)
            {
                // received request to create with key we can't find...
                string message = "'Find_LOCALE_INFORMATION_By_LocaleInfoID( localeInfoID )' called with " + localeInfoID;
                throw new DataStoreFailedException(DataStoreStatus.PartNotFound, message, RawFileType.LOCALE_INFORMATION);
            }

            // Translate raw record into DB object.
            retval.LocaleInfoID = new DbKey.LocaleInfoID(r.LocaleInfoID);
            retval.HierStrucID = new DbKey.HierStrucID(r.HierStrucID);

            // The name is initialized from the data store through NameID, while the decimal and
            // thousands separators are copied unchanged; DbEmployeeFactory repeats this same
            // mapping for an employee's locale.
            retval.Name.Initialize(ds, r.NameID);

            retval.ObjectNumber = r.ObjectNumber;
            retval.DecimalSeparator = r.DecimalSeparator;
            retval.ThousandsSeparator = r.ThousandsSeparator;

            return retval;
        }
    }
}
