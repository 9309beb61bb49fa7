/*
 * Turns a raw HIERARCHY_UNIT row into a typed record and exposes its ObjectNumber and Name through
 * the DbRecordBase overrides used for display and search. Create copies the ID fields into DbKey
 * wrappers and initializes the name from the data store client passed in, throwing when the source
 * is not a HIERARCHY_UNIT.
 */
namespace Elmetor.PosCore.DataStore.DbRecords
{
    using Elmetor.PosCore.DataStore.RawRecords;
    using Elmetor.PosCore.DataStore;

    public class DbHierarchyUnit : DbRecordBase
    {
        #region Class Members
        public DbKey.HierUnitID HierUnitID;
        public int ObjectNumber;
        public DbStringEntry Name;
        public DbKey.RevCtrID RevCtrID;
        public DbKey.PropertyID PropertyID;

        #endregion

        #region Public Methods
        public static bool ReferencesFile(string args)
        {
            if (args.ToUpper() == "HIERARCHY_UNIT") return true;
            return false;
        }

        /// <summary>
        /// Show the ObjectNumber for display and search purposes.
        /// </summary>
        public override int GetObjectNumber() { return ObjectNumber; }
        /// <summary>
        /// These Supports overrides return true, so the object number and name are reported as
        /// available for this record type.
        /// </summary>
        public override bool SupportsObjectNumber() { return true; }

        /// <summary>
        /// Show the hierarchy unit name for display and search purposes.
        /// </summary>
        public override DbStringEntry GetName() { return Name; }
        public override bool SupportsName() { return true; }

        #endregion

        #region Dependency Injection Creation Method

        internal static DbHierarchyUnit Create(DataStoreClient ds, int hierUnitID, object source)
        {
            DbHierarchyUnit retObj = new DbHierarchyUnit();

            if (source is HIERARCHY_UNIT)
            {
                var t = (HIERARCHY_UNIT)source;
                retObj.HierUnitID = new DbKey.HierUnitID(t.HierUnitID);
                retObj.ObjectNumber = t.ObjectNumber;
                // Name is filled by Initialize with the client and the raw NameID rather than by
                // assignment, so it relies on the ds argument.
                retObj.Name.Initialize(ds, t.NameID);
                retObj.RevCtrID = new DbKey.RevCtrID(t.RevCtrID);
                retObj.PropertyID = new DbKey.PropertyID(t.PropertyID);
            }
            else
            {
                throw new DataStoreFailedException(DataStoreStatus.PartNotFound, "HIERARCHY_UNIT", RawFileType.HIERARCHY_UNIT);
            }
            return retObj;
        }

        #endregion
    }
}
