/*
 * Holds a credit driver instance row together with the DbService and DbServiceHost records it is
 * composed with. ReferencesFile answers true for the instance table and for both service tables,
 * matching those two embedded records.
 */
namespace Elmetor.PosCore.Extensibility.DataStore.DbRecords
{
    #region DbCreditDriverInstance

    public class DbCreditDriverInstance : DbRecordBase
    {
        public int ObjectNumber;
        public string ConfigInfo;

        #region Composed Database Record Fields

        public DbKey.CredDrvInstID CredDrvInstID = new DbKey.CredDrvInstID();
        public DbKey.HierStrucID HierStrucID = new DbKey.HierStrucID();
        /// <summary>
        /// The name here is a StringNumberID key, not a DbStringEntry, and this class overrides
        /// neither GetName nor SupportsName.
        /// </summary>
        public DbKey.StringNumberID NameID = new DbKey.StringNumberID();
        public DbKey.CredDrvID CredDrvID = new DbKey.CredDrvID();
        public DbKey.ServiceID ServiceID = new DbKey.ServiceID();
        public DbService Service = new DbService();
        public DbServiceHost ServiceHost = new DbServiceHost();
        #endregion Composed Database Record Fields

        public static bool ReferencesFile(string args)
        {
            if (args.ToUpper() == "CREDIT_DRIVER_INSTANCE") return true;
            if (args.ToUpper() == "SERVICE") return true;
            if (args.ToUpper() == "SERVICE_HOST") return true;
            return false;
        }

        public override int GetObjectNumber()
        {
            return ObjectNumber;
        }

        public override bool SupportsObjectNumber()
        {
            return true;
        }
    }

    #endregion DbCreditDriverInstance
}
