#region Using directives

using System;
using ObjectServerDataAccessCore;
using Elmetor.PosCore.Extensibility.DataStore.RawRecords;

#endregion

namespace Elmetor.PosCore.Extensibility.DataStore.DbRecords
{
    /// <summary>
    /// Database factory class for Help Screen Type
    /// </summary>
    internal class DbHelpScreenFactory
    {
        /// <summary>
        /// Create the DbHelpScreen, either by using the source if provided, or call DataStoreClient methods on 'this' to getch the data.
        /// </summary>
        /// <param name="ds">The DataStore so that child records can be created.</param>
        /// <param name="hlpScrnID">Database key to DbHelpScreen</param>
        /// <param name="source">source DbHelpScreen; if available; use it, otherwise, call DataStoreClient methods on 'this' to getch the data.
        /// </param>
        internal static DbHelpScreen Create(DataStoreClient ds, int hlpScrnID, System.Object source)
        {
            // Same pattern as the other factories: build an empty record, then fill it from one
            // raw HELP_SCREEN row.
            DbHelpScreen dbo = new DbHelpScreen();

            HELP_SCREEN c = null;
            // Only a HELP_SCREEN source is used directly; anything else, null included, falls back
            // to a lookup by hlpScrnID.
            if (source is HELP_SCREEN)
            {
                c = (HELP_SCREEN)source;
            }
            else
            {
                /* call all the raw record classes to retrieve data from database. */
                if ((c = ds.Find_HELP_SCREEN_By_HlpScrnID(hlpScrnID)) == null)
                {
                    // The key is put into the message so the missing help screen can be
                    // identified.
                    string message = "'Find_HELP_SCREEN_By_HlpScrnID( hlpScrnID )' called with " + hlpScrnID;
                    throw new DataStoreFailedException(DataStoreStatus.PartNotFound, message, RawFileType.HELP_SCREEN);
                }
            }

            /* pass all the data to the Db* classes so that the Details class can access the data as needed. */
            dbo.HlpScrnID = new DbKey.HlpScrnID(c.HlpScrnID);
            dbo.HierStrucID = new DbKey.HierStrucID(c.HierStrucID);
            dbo.ObjectNumber = c.ObjectNumber;

            // Name and Html are both resolved through ds from their IDs, so ds is needed on both
            // paths.
            dbo.Name.Initialize(ds, c.NameID);


            dbo.ScreenType = c.ScreenType;

            dbo.Html.Initialize(ds, c.HtmlID);


            return dbo;
        }
    }
}
