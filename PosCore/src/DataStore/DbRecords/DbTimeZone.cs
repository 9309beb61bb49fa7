/*
 * Turns a raw TIME_ZONE row into a time zone record holding its index key, zone identifier,
 * display name and minute difference. Unlike most records here, it reports neither an object
 * number nor a name.
 */
using Elmetor.PosCore.DataStore;
using Elmetor.PosCore.DataStore.RawRecords;
using System;

namespace Elmetor.PosCore.DataStore.DbRecords
{
    public class DbTimeZone : DbRecordBase
    {
        [NonSerialized]
        public DbKey.TzIndex TzIndex;
        [NonSerialized]
        public string TimeZone;
        [NonSerialized]
        public string DisplayName;
        /// <summary>
        /// A short copied straight from the raw row, with no conversion to another time unit.
        /// </summary>
        [NonSerialized]
        public short MinuteDiff;

        /// <summary>
        /// Case-insensitive match on TIME_ZONE only; a null argument returns false.
        /// </summary>
        public static new bool ReferencesFile(string args)
        {
            if (0 == String.Compare(args, "TIME_ZONE", true))
                return (true);
            return (false);
        }

        /// <summary>
        /// Throws PartNotFound when source is null or not a TIME_ZONE. Otherwise it copies the four
        /// columns.
        /// </summary>
        internal static DbTimeZone Create(DataStoreClient ds, long tzIndex, object source)
        {
            DbTimeZone dbType = new DbTimeZone();
            if (source is TIME_ZONE)
            {
                TIME_ZONE raw = (TIME_ZONE)source;
                dbType.TzIndex = new DbKey.TzIndex(raw.TzIndex);
                dbType.TimeZone = raw.TimeZone;
                dbType.DisplayName = raw.DisplayName;
                dbType.MinuteDiff = raw.MinuteDiff;
            }
            else
            {
                throw new DataStoreFailedException(DataStoreStatus.PartNotFound, "TIME_ZONE", RawFileType.TIME_ZONE);
            }
            return dbType;
        }

    }
}
