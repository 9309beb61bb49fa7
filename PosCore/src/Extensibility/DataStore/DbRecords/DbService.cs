/*
 * Holds the service host and service rows. DbServiceHost carries host network settings, a name and
 * one option bit, and it answers only for its own table. DbService carries the service's own
 * columns plus a copy of the host columns, with the host's service type renamed
 * ServiceHostServiceType and its option bits named ServiceHostOptionBits, so one record covers
 * both tables and its ReferencesFile answers for both. Only DbServiceHost reports a name.
 */
using System;

namespace Elmetor.PosCore.Extensibility.DataStore.DbRecords
{
    #region DbServiceHost

    public class DbServiceHost : DbRecordBase
    {
        public int ServiceType;
        public int IsConnectionless;
        public string DefaultGateway;
        public string NetMask;
        public string HostName;
        public int SimphonyPlatform;
        public string Version;

        #region Composed Database Record Fields

        public DbKey.ServiceHostID ServiceHostID = new DbKey.ServiceHostID();
        public DbKey.HierStrucID HierStrucID = new DbKey.HierStrucID();
        public DbStringEntry Name = new DbStringEntry();
        /// <summary>
        /// One bit, read only through TBD.
        /// </summary>
        public Bits OptionBits = new Bits(1);
        public DbKey.SecRecAuthKeyID SecRecAuthKeyId = new DbKey.SecRecAuthKeyID();

        #endregion Composed Database Record Fields

        #region Bit access

        public bool TBD => OptionBits.CheckBit(1);

        #endregion Bit access

        public static bool ReferencesFile(string args)
        {
            if (args.ToUpper() == "SERVICE_HOST") return true;
            return false;
        }

        public override DbStringEntry GetName()
        {
            return Name;
        }

        public override bool SupportsName()
        {
            return true;
        }
    }

    #endregion DbServiceHost

    #region DbService

    public class DbService : DbRecordBase
    {
        public string Protocol;
        public int Port;
        public string URL;
        public short ServiceType;
        public string Description;
        /// <summary>
        /// Current and old authentication key IDs are plain longs, kept apart from the
        /// SecRecAuthKeyId key object below.
        /// </summary>
        public long SecAuthCurrentKeyID;
        public long SecAuthOldKeyID;
        public DateTime ClearTotalsTime;
        public int DbUpdateFrequency;


        /// <summary>
        /// Host columns repeated from DbServiceHost; the ServiceHostServiceType name keeps the host
        /// value apart from this record's own ServiceType.
        /// </summary>
        public int ServiceHostServiceType;
        public int IsConnectionless;
        public string DefaultGateway;
        public string NetMask;
        public string HostName;
        public int SimphonyPlatform;
        public string Version;

        #region Composed Database Record Fields

        public DbKey.ServiceID ServiceID = new DbKey.ServiceID();
        public DbKey.HierStrucID HierStrucID = new DbKey.HierStrucID();
        public DbKey.ServiceHostID ServiceHostID = new DbKey.ServiceHostID();
        /// <summary>
        /// Name is held here, but unlike DbServiceHost this class does not override GetName or
        /// SupportsName.
        /// </summary>
        public DbStringEntry Name = new DbStringEntry();
        /// <summary>
        /// The host's single option bit, read as TBD.
        /// </summary>
        public Bits ServiceHostOptionBits = new Bits(1);
        public DbKey.SecRecAuthKeyID SecRecAuthKeyId = new DbKey.SecRecAuthKeyID();

        #endregion Composed Database Record Fields

        #region Bit access


        public bool TBD => ServiceHostOptionBits.CheckBit(1);

        #endregion Bit access


        /// <summary>
        /// Example: "service" upper-cases to "SERVICE" and returns true; "SERVICE_HOST" also
        /// returns true.
        /// </summary>
        public static bool ReferencesFile(string args)
        {
            if (args.ToUpper() == "SERVICE") return true;
            if (args.ToUpper() == "SERVICE_HOST") return true;
            return false;
        }
    }

    #endregion DbService
}
