/*
 * Holds one order type row: key, hierarchy key, name and an order type index. Only GetName and
 * SupportsName are overridden, so object-number behaviour is whatever DbRecordBase provides.
 * ReferencesFile recognises the ORDER_TYPE table name in any case.
 */
namespace Elmetor.PosCore.Extensibility.DataStore.DbRecords
{
    using Ms.Utilities.Object;
    using Ms.Utilities.Primitives;
    using static DbKey;

    public class DbOrderType : DbRecordBase
    {
        //SEMANTIC: compliant(2013-12-03)
        public DbKey.OrdTypeID OrdTypeID = new DbKey.OrdTypeID();
        //SEMANTIC: compliant(2013-12-03)
        public DbKey.HierStrucID HierStrucID = new DbKey.HierStrucID();
        public DbStringEntry Name = new DbStringEntry();
        //OrdTypeIndex      int          CONSTRAINT ND_ORDER_TYPE_ORD_TYPE_ID NOT NULL
        public short OrdTypeIndex;

        #region Regenerated: 2014-11-26
        public override DbStringEntry GetName()
        {
            return Name;
        }

        /// <summary>
        /// Returns true without condition, to pair with GetName above.
        /// </summary>
        public override bool SupportsName()
        {
            return true;
        }
        #endregion

        #region Regenerated: 2013-12-05
        //Due to Elmetor.PosCore.Data.Interfaces.EDb.IDbTypeRecords.ReferencesFile(String args)
        public static bool ReferencesFile(string args)
        {
            // The comparison runs on the upper-cased name, so "order_type" matches and
            // "ORDER_TYPES" does not.
            switch (args.ToUpper())
            {
                default:
                    return false;
                case "ORDER_TYPE":
                    return true;
            }
        }
        #endregion
    }
}
