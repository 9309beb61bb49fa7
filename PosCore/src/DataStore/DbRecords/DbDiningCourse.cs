/*
 * Turns a raw DINING_COURSE row into a dining course record. The record holds typed keys, a name
 * resolved through the data store client, and preparation time, colour, icon and image settings
 * copied unchanged.
 */
using Elmetor.PosCore.DataStore;
using Elmetor.PosCore.DataStore.RawRecords;
using System;

namespace Elmetor.PosCore.DataStore.DbRecords
{
    public class DbDiningCourse : DbRecordBase
    {
        [NonSerialized]
        public DbKey.DiningCourseID DiningCourseID;
        [NonSerialized]
        public DbKey.HierStrucID HierStrucID;
        [NonSerialized]
        public int ObjectNumber;
        [NonSerialized]
        public DbStringEntry Name;
        [NonSerialized]
        public int MinPrepTime;
        [NonSerialized]
        public int MaxPrepTime;
        [NonSerialized]
        public int CourseColor;
        [NonSerialized]
        public int CourseIcon;
        [NonSerialized]
        public string CourseImageName;
        [NonSerialized]
        public int InitialCourseMinPrepTime;

        /// <summary>
        /// Case-insensitive match. Only DINING_COURSE is reported because Create reads no other
        /// table.
        /// </summary>
        public static new bool ReferencesFile(string args)
        {
            if (0 == String.Compare(args, "DINING_COURSE", true))
                return (true);
            return (false);
        }

        public override int GetObjectNumber()
        {
            return (ObjectNumber);
        }

        /// <summary>
        /// Returning true tells callers that GetObjectNumber gives a real value for this type.
        /// SupportsName below does the same for GetName.
        /// </summary>
        public override bool SupportsObjectNumber()
        {
            return true;
        }

        public override DbStringEntry GetName()
        {
            return this.Name;
        }

        public override bool SupportsName()
        {
            return true;
        }

        /// <summary>
        /// Throws DataStoreFailedException with PartNotFound when source is null or any other raw
        /// type. Otherwise each column maps one to one onto a field.
        /// </summary>
        internal static DbDiningCourse Create(DataStoreClient ds, int diningCourseID, object source)
        {
            DbDiningCourse dbType = new DbDiningCourse();
            if (source is DINING_COURSE)
            {
                DINING_COURSE raw = (DINING_COURSE)source;
                dbType.DiningCourseID = new DbKey.DiningCourseID(raw.DiningCourseID);
                dbType.HierStrucID = new DbKey.HierStrucID(raw.HierStrucID);
                dbType.ObjectNumber = raw.ObjectNumber;
                // The name comes through the client from NameID rather than as stored text, so ds
                // must be the client that holds the string entries.
                dbType.Name.Initialize(ds,raw.NameID);
                // MinPrepTime, MaxPrepTime and InitialCourseMinPrepTime are copied as stored, with
                // no ordering enforced between them.
                dbType.MinPrepTime = raw.MinPrepTime;
                dbType.MaxPrepTime = raw.MaxPrepTime;
                dbType.CourseColor = raw.CourseColor;
                dbType.CourseIcon = raw.CourseIcon;
                dbType.CourseImageName = raw.CourseImageName;
                dbType.InitialCourseMinPrepTime = raw.InitialCourseMinPrepTime;
            }
            else
            {
                throw new DataStoreFailedException(DataStoreStatus.PartNotFound, "DINING_COURSE", RawFileType.DINING_COURSE);
            }
            return dbType;
        }

    }
}
