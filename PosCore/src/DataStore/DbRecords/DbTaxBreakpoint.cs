/*
 * Turns one raw TAX_BREAKPOINT row into a DbTaxBreakpoint. The record ties a breakpoint index and
 * value to a tax key and refers to a second breakpoint row through RepeatTaxBrkPtID.
 * ReferencesFile claims the TAX_BREAKPOINT file name, and Create copies the row field by field.
 */
#region

using Elmetor.PosCore.DataStore;
using Elmetor.PosCore.DataStore.RawRecords;

#endregion

namespace Elmetor.PosCore.DataStore.DbRecords
{
    #region Raw Data Mapping

    public class DbTaxBreakpoint : DbRecordBase
    {
        #region Enumerated Types

#endregion

        #region Raw Data Mapping

        /// <summary>
        /// Matches "TAX_BREAKPOINT" in any casing. A null name throws.
        /// </summary>
        public static bool
        ReferencesFile(
            string args
            )
        {
            if(args.ToUpper() == "TAX_BREAKPOINT")
            {
                return true;
            }

            return false;
        }

        #endregion

        #region API Members

#region Tax Breakpoint Properties

        public DbKey.TaxBrkPtID TaxBrkPtID;
        public DbKey.HierStrucID HierStrucID;
        /// <summary>
        /// The owning tax, as a TaxID key. BrkPtIndex and Breakpoint are plain ints copied as
        /// stored.
        /// </summary>
        public DbKey.TaxID TaxID;
        public int BrkPtIndex;
        public int Breakpoint;
        /// <summary>
        /// Uses the same key type as TaxBrkPtID, so it points at another breakpoint row. It is only
        /// wrapped here and never resolved.
        /// </summary>
        public DbKey.TaxBrkPtID RepeatTaxBrkPtID;
#endregion

#endregion

        #region Constructors
#endregion

        #region Object Construction Helpers

        internal static DbTaxBreakpoint
        Create(
            DataStoreClient ds,
            int taxBrkPtID,
            object source
            )
        {
            DbTaxBreakpoint entity = new DbTaxBreakpoint();

            // Only a TAX_BREAKPOINT source is accepted. Null or any other type throws below.
            if(source is TAX_BREAKPOINT)
            {
                TAX_BREAKPOINT rawRecord = (TAX_BREAKPOINT)source;
                entity.TaxBrkPtID        = new DbKey.TaxBrkPtID(rawRecord.TaxBrkPtID);
                entity.HierStrucID       = new DbKey.HierStrucID(rawRecord.HierStrucID);
                entity.TaxID             = new DbKey.TaxID(rawRecord.TaxID);
                entity.BrkPtIndex        = rawRecord.BrkPtIndex;
                entity.Breakpoint        = rawRecord.Breakpoint;
                entity.RepeatTaxBrkPtID  = new DbKey.TaxBrkPtID(rawRecord.RepeatTaxBrkPtID);
            }
            else
            {
                // Reported as PartNotFound on the TAX_BREAKPOINT raw file.
                throw new DataStoreFailedException(
                    DataStoreStatus.PartNotFound,
                    "TAX_BREAKPOINT",
                    RawFileType.TAX_BREAKPOINT
                    );
            }

            return entity;
        }

        #endregion
    }

    #endregion
}
