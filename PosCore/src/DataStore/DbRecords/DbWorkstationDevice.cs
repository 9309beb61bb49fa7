/*
 * Holds one workstation device row and builds it from a raw WORKSTATION_DEVICE record. Create
 * accepts only that raw type and throws PartNotFound otherwise. It wraps the ids in DbKey types,
 * sets up Name from the raw NameID, casts the stored device type number to EDeviceType, and copies
 * the remaining numbers and two strings as stored. Only the name overrides are provided, so
 * ObjectNumber handling falls to DbRecordBase.
 */
using System;

using Elmetor.PosCore.DataStore.RawRecords;

namespace Elmetor.PosCore.DataStore.DbRecords
{
    public class DbWorkstationDevice : DbRecordBase
    {
        //──────────────────────────────────────────────────────
        // Primary Key
        //──────────────────────────────────────────────────────
        public DbKey.WorkstationDeviceID WorkstationDeviceID;

        //──────────────────────────────────────────────────────
        // Foreign Keys
        //──────────────────────────────────────────────────────
        public DbKey.HierStrucID HierStrucID;
        /// <summary>
        /// Name is a DbStringEntry set up from the raw NameID. DeviceIndex below is a plain short,
        /// not a key.
        /// </summary>
        public DbStringEntry Name;
        public DbKey.WorkstationID WorkstationID;
        public short DeviceIndex;

        //──────────────────────────────────────────────────────
        // Fields
        //──────────────────────────────────────────────────────
        public EDeviceType DeviceType;
        public int DeviceSource;
        public int DeviceConnection;
        /// <summary>
        /// ProgID and Configuration are copied as stored, so null or empty values pass through.
        /// </summary>
        public string ProgID;
        public string Configuration;

        //──────────────────────────────────────────────────────
        // Operations
        //──────────────────────────────────────────────────────
        public static bool ReferencesFile(string args)
        {
            // Case-insensitive through ToUpper, so "workstation_device" matches. A null args
            // throws.
            if (args.ToUpper() == "WORKSTATION_DEVICE")
                return true;
            else
                return false;
        }

        //──────────────────────────────────────────────────────
        // Interface Implementation
        //──────────────────────────────────────────────────────
        public override DbStringEntry GetName() { return Name; }
        public override bool SupportsName() { return true; }

        //──────────────────────────────────────────────────────
        // Conversion Operations
        //──────────────────────────────────────────────────────
        internal static DbWorkstationDevice Create(DataStoreClient ds, int workstationDeviceID, object source)
        {
            DbWorkstationDevice record = new DbWorkstationDevice();
            // A null source fails this test and raises the same PartNotFound exception as a wrong
            // type.
            if (source is RawRecords.WORKSTATION_DEVICE) {
                RawRecords.WORKSTATION_DEVICE rawRecord = (RawRecords.WORKSTATION_DEVICE)source;
                record.WorkstationDeviceID = new DbKey.WorkstationDeviceID(rawRecord.WorkstationDeviceID);
                record.HierStrucID = new DbKey.HierStrucID(rawRecord.HierStrucID);
                record.Name.Initialize(ds, rawRecord.NameID);
                record.WorkstationID = new DbKey.WorkstationID(rawRecord.WorkstationID);
                record.DeviceIndex = rawRecord.DeviceIndex;
                // A C# enum cast does not validate its value. A raw number with no matching
                // EDeviceType member is kept as that number rather than rejected.
                record.DeviceType = (EDeviceType)rawRecord.DeviceType;
                record.DeviceSource = rawRecord.DeviceSource;
                record.DeviceConnection = rawRecord.DeviceConnection;
                record.ProgID = rawRecord.ProgID;
                record.Configuration = rawRecord.Configuration;
            }
            else
                throw new DataStore.DataStoreFailedException(
                        DataStoreStatus.PartNotFound, "WORKSTATION_DEVICE", RawFileType.WORKSTATION_DEVICE);
            return record;
        }

    }
}
