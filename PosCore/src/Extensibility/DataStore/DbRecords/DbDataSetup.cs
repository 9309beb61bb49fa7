using System.Collections.Generic;
using Elmetor.PosCore.Extensibility.DataStore.RawRecords;

namespace Elmetor.PosCore.Extensibility.DataStore.DbRecords
{
    /// <summary>
    /// Holds DbSerialNumber wrappers built from raw SERIAL_NUMBER records, and looks them up by
    /// linear scan on either the record ID or SerialIndex.
    /// </summary>
    public class SerialNumberList : List<DbSerialNumber>
    {
        /// <summary>
        /// Wraps each raw record in a new DbSerialNumber, keeping source order, and appends it to
        /// whatever the list already holds, so a second call adds a second set of entries. An empty
        /// source adds nothing, and a null source throws NullReferenceException when the foreach
        /// starts.
        /// </summary>
        internal void Initialize(DataStoreClient ds, List<SERIAL_NUMBER> list)
        {
            foreach (RawRecords.SERIAL_NUMBER rcd in list)
            {
                DbSerialNumber dbrcd = new DbSerialNumber();
                // Read receives the data store client as well as the raw record, so the wrapper
                // can draw on the store while it fills itself.
                dbrcd.Read(ds, rcd);

                Add(dbrcd);
            }
        }

        #region DB Accessor Functions

        /// <summary>
        /// Scans in list order and returns the first record whose ID is equal under the key type's
        /// == operator. If IDs repeat, later records are never returned. Returns null when nothing
        /// matches, and the cost grows with the list length.
        /// </summary>
        public DbSerialNumber FindByID(DbKey.SerNumID id)
        {
            foreach (DbSerialNumber dbrcd in this)
            {
                if (dbrcd.SerNumID == id)
                    return dbrcd;
            }

            // return nothing
            return null;
        }

        /// <summary>
        /// Unlike the other lists, which take a short, this index is an int to match SerialIndex.
        /// It works like FindByID: the first match wins, otherwise null.
        /// </summary>
        public DbSerialNumber FindByIndex(int index)
        {
            foreach (DbSerialNumber dbrcd in this)
            {
                if (dbrcd.SerialIndex == index)
                    return dbrcd;
            }

            // return nothing
            return null;
        }

        /// <summary>
        /// This is a full FindByID scan reduced to a yes or no answer.
        /// </summary>
        public bool ExistsByID(DbKey.SerNumID id)
        {
            return (FindByID(id) != null);
        }

        public bool ExistsByIndex(int index)
        {
            return (FindByIndex(index) != null);
        }

        /// <summary>
        /// Returns 0 both when no record has this ID and when the matching record's SerialIndex is
        /// 0, so callers who need to tell these apart should check ExistsByID first.
        /// </summary>
        public int IdToIndex(DbKey.SerNumID id)
        {
            DbSerialNumber dbrcd = FindByID(id);
            if (dbrcd != null)
                return dbrcd.SerialIndex;
            return 0;
        }

        /// <summary>
        /// The missing case yields new SerNumID(0). For example, IndexToId(7) on a list with no
        /// SerialIndex 7 returns SerNumID(0), which callers cannot tell apart from a record whose
        /// ID is 0.
        /// </summary>
        public DbKey.SerNumID IndexToId(int index)
        {
            DbSerialNumber dbrcd = FindByIndex(index);
            if (dbrcd != null)
                return dbrcd.SerNumID;
            return new DbKey.SerNumID(0);
        }

        #endregion
    }

    /// <summary>
    /// Uses the same fill-and-scan pattern as SerialNumberList for discount itemizers, keyed on
    /// DscntItmzrID and the short DscntItmzrIndex.
    /// </summary>
    public class DiscountItemizerList : List<DbDiscountItemizer>
    {
        /// <summary>
        /// Appends one DbDiscountItemizer per raw record in source order and does not clear earlier
        /// entries.
        /// </summary>
        internal void Initialize(DataStoreClient ds, List<DISCOUNT_ITEMIZER> list)
        {
            foreach (RawRecords.DISCOUNT_ITEMIZER rcd in list)
            {
                DbDiscountItemizer dbrcd = new DbDiscountItemizer();
                dbrcd.Read(ds, rcd);

                Add(dbrcd);
            }
        }

        #region DB Accessor Functions

        public DbDiscountItemizer FindByID(DbKey.DscntItmzrID id)
        {
            foreach (DbDiscountItemizer dbrcd in this)
            {
                if (dbrcd.DscntItmzrID == id)
                    return dbrcd;
            }

            // return nothing
            return null;
        }

        /// <summary>
        /// Returns the first record whose DscntItmzrIndex equals index, or null when none matches.
        /// </summary>
        public DbDiscountItemizer FindByIndex(short index)
        {
            foreach (DbDiscountItemizer dbrcd in this)
            {
                if (dbrcd.DscntItmzrIndex == index)
                    return dbrcd;
            }

            // return nothing
            return null;
        }

        public bool ExistsByID(DbKey.DscntItmzrID id)
        {
            return (FindByID(id) != null);
        }

        public bool ExistsByIndex(short index)
        {
            return (FindByIndex(index) != null);
        }

        /// <summary>
        /// A missing ID and an index of 0 both give 0. ExistsByID can tell them apart.
        /// </summary>
        public short IdToIndex(DbKey.DscntItmzrID id)
        {
            DbDiscountItemizer dbrcd = FindByID(id);
            if (dbrcd != null)
                return dbrcd.DscntItmzrIndex;
            return 0;
        }

        /// <summary>
        /// Returns DscntItmzrID(0) when no record has the index.
        /// </summary>
        public DbKey.DscntItmzrID IndexToId(short index)
        {
            DbDiscountItemizer dbrcd = FindByIndex(index);
            if (dbrcd != null)
                return dbrcd.DscntItmzrID;
            return new DbKey.DscntItmzrID(0);
        }

        #endregion
    }

    /// <summary>
    /// Uses the same pattern again for service charge itemizers, keyed on SvcChgItmzrID and the
    /// short SvcChgItmzrIndex.
    /// </summary>
    public class ServiceChargeItemizerList : List<DbServiceChargeItemizer>
    {
        /// <summary>
        /// Appends in source order. Calling it again duplicates the entries rather than replacing
        /// them.
        /// </summary>
        internal void Initialize(DataStoreClient ds, List<SERVICE_CHARGE_ITEMIZER> list)
        {
            foreach (RawRecords.SERVICE_CHARGE_ITEMIZER rcd in list)
            {
                DbServiceChargeItemizer dbrcd = new DbServiceChargeItemizer();
                dbrcd.Read(ds, rcd);

                Add(dbrcd);
            }
        }

        #region DB Accessor Functions

        public DbServiceChargeItemizer FindByID(DbKey.SvcChgItmzrID id)
        {
            foreach (DbServiceChargeItemizer dbrcd in this)
            {
                if (dbrcd.SvcChgItmzrID == id)
                    return dbrcd;
            }

            // return nothing
            return null;
        }

        /// <summary>
        /// The first match in list order wins, and the result is null when nothing matches.
        /// </summary>
        public DbServiceChargeItemizer FindByIndex(short index)
        {
            foreach (DbServiceChargeItemizer dbrcd in this)
            {
                if (dbrcd.SvcChgItmzrIndex == index)
                    return dbrcd;
            }

            // return nothing
            return null;
        }

        public bool ExistsByID(DbKey.SvcChgItmzrID id)
        {
            return (FindByID(id) != null);
        }

        public bool ExistsByIndex(short index)
        {
            return (FindByIndex(index) != null);
        }

        /// <summary>
        /// Gives 0 for an unknown ID, which is the same value a record with index 0 would give.
        /// </summary>
        public short IdToIndex(DbKey.SvcChgItmzrID id)
        {
            DbServiceChargeItemizer dbrcd = FindByID(id);
            if (dbrcd != null)
                return dbrcd.SvcChgItmzrIndex;
            return 0;
        }

        /// <summary>
        /// Returns SvcChgItmzrID(0) when no record has the index.
        /// </summary>
        public DbKey.SvcChgItmzrID IndexToId(short index)
        {
            DbServiceChargeItemizer dbrcd = FindByIndex(index);
            if (dbrcd != null)
                return dbrcd.SvcChgItmzrID;
            return new DbKey.SvcChgItmzrID(0);
        }

        #endregion
    }

    /// <summary>
    /// Number lookup records, found by NluID or by the short NluIndex through the same linear
    /// scans.
    /// </summary>
    public class NumberLookupList : List<DbNumberLookup>
    {
        /// <summary>
        /// Wraps and appends each raw NUMBER_LOOKUP record in order, leaving existing entries in
        /// place.
        /// </summary>
        internal void Initialize(DataStoreClient ds, List<NUMBER_LOOKUP> list)
        {
            foreach (RawRecords.NUMBER_LOOKUP rcd in list)
            {
                DbNumberLookup dbrcd = new DbNumberLookup();
                dbrcd.Read(ds, rcd);

                Add(dbrcd);
            }
        }

        #region DB Accessor Functions

        public DbNumberLookup FindByID(DbKey.NluID id)
        {
            foreach (DbNumberLookup dbrcd in this)
            {
                if (dbrcd.NluID == id)
                    return dbrcd;
            }

            // return nothing
            return null;
        }

        public DbNumberLookup FindByIndex(short index)
        {
            foreach (DbNumberLookup dbrcd in this)
            {
                if (dbrcd.NluIndex == index)
                    return dbrcd;
            }

            // return nothing
            return null;
        }

        public bool ExistsByID(DbKey.NluID id)
        {
            return (FindByID(id) != null);
        }

        public bool ExistsByIndex(short index)
        {
            return (FindByIndex(index) != null);
        }

        /// <summary>
        /// Returns 0 when the ID is absent, which is ambiguous with an NluIndex of 0.
        /// </summary>
        public short IdToIndex(DbKey.NluID id)
        {
            DbNumberLookup dbrcd = FindByID(id);
            if (dbrcd != null)
                return dbrcd.NluIndex;
            return 0;
        }

        /// <summary>
        /// Returns NluID(0) when no record carries the index.
        /// </summary>
        public DbKey.NluID IndexToId(short index)
        {
            DbNumberLookup dbrcd = FindByIndex(index);
            if (dbrcd != null)
                return dbrcd.NluID;
            return new DbKey.NluID(0);
        }

        #endregion
    }

    /// <summary>
    /// Sales itemizer records, searchable by SlsItmzrID or by the short SlsItmzrIndex.
    /// </summary>
    public class SalesItemizerList : List<DbSalesItemizer>
    {
        /// <summary>
        /// Appends one DbSalesItemizer per raw record in source order, and an empty source leaves
        /// the list unchanged.
        /// </summary>
        internal void Initialize(DataStoreClient ds, List<SALES_ITEMIZER> list)
        {
            foreach (RawRecords.SALES_ITEMIZER rcd in list)
            {
                DbSalesItemizer dbrcd = new DbSalesItemizer();
                dbrcd.Read(ds, rcd);

                Add(dbrcd);
            }
        }

        #region DB Accessor Functions

        public DbSalesItemizer FindByID(DbKey.SlsItmzrID id)
        {
            foreach (DbSalesItemizer dbrcd in this)
            {
                if (dbrcd.SlsItmzrID == id)
                    return dbrcd;
            }

            // return nothing
            return null;
        }

        /// <summary>
        /// If two records share an index, only the earlier one in list order is ever found.
        /// </summary>
        public DbSalesItemizer FindByIndex(short index)
        {
            foreach (DbSalesItemizer dbrcd in this)
            {
                if (dbrcd.SlsItmzrIndex == index)
                    return dbrcd;
            }

            // return nothing
            return null;
        }

        public bool ExistsByID(DbKey.SlsItmzrID id)
        {
            return (FindByID(id) != null);
        }

        public bool ExistsByIndex(short index)
        {
            return (FindByIndex(index) != null);
        }

        /// <summary>
        /// Returns 0 when the ID is absent, the same result as a match whose SlsItmzrIndex is 0.
        /// </summary>
        public short IdToIndex(DbKey.SlsItmzrID id)
        {
            DbSalesItemizer dbrcd = FindByID(id);
            if (dbrcd != null)
                return dbrcd.SlsItmzrIndex;
            return 0;
        }

        /// <summary>
        /// Returns SlsItmzrID(0) for an unknown index, built fresh on each call.
        /// </summary>
        public DbKey.SlsItmzrID IndexToId(short index)
        {
            DbSalesItemizer dbrcd = FindByIndex(index);
            if (dbrcd != null)
                return dbrcd.SlsItmzrID;
            return new DbKey.SlsItmzrID(0);
        }

        #endregion
    }

}
