namespace Elmetor.PosCore.Extensibility.DataStore.DbRecords
{
    using Ms.Utilities.Object;
    using Ms.Utilities.Primitives;
    using static DbKey;

    /// <summary>
    /// Device attached to a workstation, read from WORKSTATION_DEVICE. Each device has a type, a
    /// source, a connection, a ProgID and a configuration string.
    /// </summary>
    public class DbWorkstationDevice : DbRecordBase
    {
        //SEMANTIC: compliant(2013-12-02)
        public DbKey.WorkstationDeviceID WorkstationDeviceID = new DbKey.WorkstationDeviceID();
        //SEMANTIC: compliant(2013-12-02)
        public DbKey.HierStrucID HierStrucID = new DbKey.HierStrucID();
        //SEMANTIC: compliant(2013-12-02)
        public DbStringEntry Name = new DbStringEntry();
        
        //WorkstationID WorkstationID,
        public DbKey.WorkstationID WorkstationID = new DbKey.WorkstationID();
        //DeviceIndex smallint not null,
        public short DeviceIndex;
        //DeviceType smallint not null,
        public EDeviceType DeviceType;
        //DeviceSource smallint not null
        public int DeviceSource;
        //DeviceConnection smallint CONSTRAINT ND_WORKSTATION_DEVICE_DEVICE_CONNECTION NOT NULL,
        public int DeviceConnection;
        //ProgID VARCHAR(256) NOT NULL
        public string ProgID;
        //Configuration VARCHAR(2000) NOT NULL
        public string Configuration;

        #region Regenerated: 2013-12-05
        //Due to Elmetor.PosCore.Data.Interfaces.EDb.IDbTypeRecords.ReferencesFile(String args)
        public static bool ReferencesFile(string args)
        {
            // Only WORKSTATION_DEVICE maps here. Matching ignores case, and a null argument
            // throws.
            switch (args.ToUpper())
            {
                default:
                    return false;
                case "WORKSTATION_DEVICE":
                    return true;
            }
        }
        #endregion

        #region Regenerated: 2014-03-24 
        /// <summary>
        /// Returns the same Name instance that the field holds.
        /// </summary>
        public override DbStringEntry GetName()
        {
            return Name;
        }

        public override bool SupportsName()
        {
            return true;
        }
        #endregion
    }
}
