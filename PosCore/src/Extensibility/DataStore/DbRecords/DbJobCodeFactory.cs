#region Using directives

using System;
using ObjectServerDataAccessCore;
using Elmetor.PosCore.Extensibility.DataStore.RawRecords;

#endregion

namespace Elmetor.PosCore.Extensibility.DataStore.DbRecords
{
    /// <summary>
    /// Database factory class for Job Code Type
    /// </summary>
    internal class DbJobCodeFactory
    {
        /// <summary>
        /// Create the DbJobCode, either by using the source if provided, or call DataStoreClient methods on 'this' to getch the data.
        /// </summary>
        /// <param name="ds">The DataStore so that child records can be created.</param>
        /// <param name="jobCodeID">Database key to DbJobCode</param>
        /// <param name="source">source DbJobCode; if available; use it, otherwise, call DataStoreClient methods on 'this' to getch the data.
        /// </param>
        internal static DbJobCode Create(DataStoreClient ds, int jobCodeID, System.Object source)
        {
            // The record is built empty first and filled field by field, so every field below is
            // read from the raw row c and never from a default.
            DbJobCode dbo = new DbJobCode();

            JOB_CODE c = null;
            // A source of any other type, including null, is ignored and the row is looked up by
            // jobCodeID instead; jobCodeID is not consulted when a JOB_CODE is passed.
            if (source is JOB_CODE)
            {
                c = (JOB_CODE)source;
            }
            else
            {
                /* call all the raw record classes to retrieve data from database. */
                if ((c = ds.Find_JOB_CODE_By_JobCodeID(jobCodeID)) == null)
                {
                    // The message carries the key that was searched for, so a missing row can be
                    // traced to the exact ID.
                    string message = "'Find_JOB_CODE_By_JobCodeID( jobCodeID )' called with " + jobCodeID;
                    throw new DataStoreFailedException(DataStoreStatus.PartNotFound, message, RawFileType.JOB_CODE);
                }
            }

            /* pass all the data to the Db* classes so that the Details class can access the data as needed. */
            dbo.JobCodeID = new DbKey.JobCodeID(c.JobCodeID);
            dbo.HierStrucID = new DbKey.HierStrucID(c.HierStrucID);
            dbo.ObjectNumber = c.ObjectNumber;

            // Name is resolved through the data store from NameID rather than copied as text, so
            // ds must be usable even when a source row was given.
            dbo.Name.Initialize(ds, c.NameID);


            dbo.ReportGroup = c.ReportGroup;
            // OptionBits is wrapped in Bits so callers test individual flags instead of the raw
            // integer.
            dbo.OptionBits = new Bits(c.OptionBits);
            // AvailableHierStrucID is a second hierarchy key, separate from HierStrucID, and both
            // are kept.
            dbo.AvailableHierStrucID = new DbKey.HierStrucID(c.AvailableHierStrucID);
            dbo.RoleID = new DbKey.RoleID(c.RoleID);
            dbo.EmpClassID = new DbKey.EmpClassID(c.EmpClassID);
            dbo.ClkInPrivLevel = c.ClkInPrivLevel;

            return dbo;
        }
    }
}
