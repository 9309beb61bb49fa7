/*
 * Holds a printer row with connection and configuration strings, option bits, and the DbService
 * and DbServiceHost records it is composed with. OptionBits is exposed read-only, while
 * LocalOptionBits backs one settable flag. ReferencesFile answers for the printer table and both
 * service tables, and the record reports an object number and a name.
 */
namespace Elmetor.PosCore.Extensibility.DataStore.DbRecords
{
    #region DbPrinter

    public class DbPrinter : DbRecordBase
    {
        public int ObjectNumber;
        public string ConnectionString;
        public string ConfigurationString;
        public short LineFeedsPerFormFeed;
        public short TrailingLinefeeds;

        #region Composed Database Record Fields

        public DbKey.PrinterID PrinterID = new DbKey.PrinterID();
        public DbKey.HierStrucID HierStrucID = new DbKey.HierStrucID();
        public DbStringEntry Name = new DbStringEntry();
        public DbKey.ServiceID ServiceID = new DbKey.ServiceID();
        /// <summary>
        /// Six bits, each read by one accessor below at positions 1 through 6.
        /// </summary>
        public Bits OptionBits = new Bits(6);
        /// <summary>
        /// A separate one-bit group; QuebecSRMDisabled reads and writes its position 1,
        /// independently of QuebecSRM at position 3 of OptionBits.
        /// </summary>
        public Bits LocalOptionBits = new Bits(1);
        public DbKey.KdsClientID KdsClientID = new DbKey.KdsClientID();
        public DbService Service = new DbService();
        public DbServiceHost ServiceHost = new DbServiceHost();
        #endregion Composed Database Record Fields

        #region Bit access
        public bool MultiLanguageCard => OptionBits.CheckBit(1);
        public bool Thermal => OptionBits.CheckBit(2);
        public bool QuebecSRM => OptionBits.CheckBit(3);
        public bool LowResolution => OptionBits.CheckBit(4);
        public bool EnableLogo => OptionBits.CheckBit(5);
        public bool IsDestination => OptionBits.CheckBit(6);

        /// <summary>
        /// Assigning true calls SetBit(1) and assigning false calls ResetBit(1); this is the only
        /// writable flag on the printer record.
        /// </summary>
        public bool QuebecSRMDisabled
        {
            get { return LocalOptionBits.CheckBit(1); }
            set
            {
                if (value) LocalOptionBits.SetBit(1);
                else LocalOptionBits.ResetBit(1);
            }
        }

        #endregion Bit access

        /// <summary>
        /// Example: "service_host" upper-cases to "SERVICE_HOST" and returns true, the same answer
        /// DbService and DbCreditDriverInstance give.
        /// </summary>
        public static bool ReferencesFile(string args)
        {
            if (args.ToUpper() == "PRINTER") return true;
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

        public override DbStringEntry GetName()
        {
            return Name;
        }

        public override bool SupportsName()
        {
            return true;
        }
    }

    #endregion DbPrinter
}
