/*
 * Builds a DbDiningCourse from a DINING_COURSE row, taken from source or looked up by
 * diningCourseID. It copies the row's keys, name and display settings onto the result and builds
 * no sub-objects.
 */
using Elmetor.PosCore.Extensibility.DataStore.RawRecords;

namespace Elmetor.PosCore.Extensibility.DataStore.DbRecords
{
   internal class DbDiningCourseFactory
   {
      /// <summary>
      /// Takes the ID as an int; a source that is null or of another type leads to the lookup by
      /// this ID.
      /// </summary>
      internal static DbDiningCourse Create( DataStoreClient ds, int diningCourseID, object source )
      {
         DbDiningCourse pDb = new DbDiningCourse();
         DINING_COURSE pRaw = null;

         //-------------------------------------------
         // Fetch the raw
         if( source is DINING_COURSE )
         {
            // got here from a found parent
            pRaw = (DINING_COURSE) source;
         }
         else
         {
            // find the raw
            pRaw = ds.Find_DINING_COURSE_By_DiningCourseID( diningCourseID );
            if( pRaw == null )
            {
               string sInfo = "'Find_DINING_COURSE_By_DiningCourseID( diningCourseID )' called with " + diningCourseID;
               // Throws PartNotFound rather than returning null, so callers never receive a partly
               // filled course.
               throw new DataStoreFailedException( DataStoreStatus.PartNotFound, sInfo, RawFileType.DINING_COURSE );
            }
         }

         //-------------------------------------------
         // Copy all the key fields.
         pDb.DiningCourseID = new DbKey.DiningCourseID( pRaw.DiningCourseID );
         pDb.HierStrucID = new DbKey.HierStrucID( pRaw.HierStrucID );


         //-------------------------------------------
         // Copy all the non-key fields.
         pDb.ObjectNumber = pRaw.ObjectNumber;
         // Name is initialized through the data store from NameID, not copied.
         pDb.Name.Initialize( ds, pRaw.NameID );
         pDb.MinPrepTime = pRaw.MinPrepTime;
         pDb.MaxPrepTime = pRaw.MaxPrepTime;
         pDb.CourseColor = pRaw.CourseColor;
         pDb.CourseIcon = pRaw.CourseIcon;
         pDb.CourseImageName = pRaw.CourseImageName;
         // The prep-time fields are copied unchanged; no range or ordering between MinPrepTime and
         // MaxPrepTime is checked here.
         pDb.InitialCourseMinPrepTime = pRaw.InitialCourseMinPrepTime;

         //-------------------------------------------
         // Done! return it.
         return pDb;
      }
   }
}
