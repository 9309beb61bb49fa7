/*
 * Holds an interface row made of composed keys, a name, eight option bits and a list of link
 * entries, followed by plain connection settings for serial, TCP and SPX transports.
 * ReferencesFile answers for the interface and interface link tables, the second pairing with
 * InterfaceLinks. The record reports both an object number and a name.
 */
using System.Collections.Generic;

namespace Elmetor.PosCore.Extensibility.DataStore.DbRecords
{
    #region DbInterface

    public class DbInterface : DbRecordBase
    {
        #region Composed Database Record Fields

        public DbKey.InterfaceID InterfaceID = new DbKey.InterfaceID();
        public DbKey.HierStrucID HierStrucID = new DbKey.HierStrucID();
        /// <summary>
        /// The primary and backup PC keys share the DbKey.PosPcID type and differ only by field
        /// name.
        /// </summary>
        public DbKey.PosPcID PosPcID = new DbKey.PosPcID();
        public DbKey.PosPcID BackupPosPcID = new DbKey.PosPcID();
        public DbStringEntry Name = new DbStringEntry();
        /// <summary>
        /// Eight bits, but only positions 3 and 8 have named accessors below; any other position
        /// has to be read from OptionBits directly.
        /// </summary>
        public Bits OptionBits = new Bits(8);
        public DbKey.ServiceID ServiceID = new DbKey.ServiceID();
        /// <summary>
        /// Starts as an empty list, never null, so it can be enumerated without a check.
        /// </summary>
        public List<DbInterfaceLinks> InterfaceLinks = new List<DbInterfaceLinks>();

        #endregion Composed Database Record Fields

        public int ObjectNumber;
        public short ServiceType;
        public string ScriptName;
        public int HeapSize;
        public int Timeout;
        public int PingFrequency;
        public int BackupInterfaceNumber;
        public int OfflineInterfaceNumber;
        public int SimDbSync;
        public string SimDbDll;
        public int SimDbInterfaceNumber;
        public short InterfaceType;
        public string TtyOptionBits;
        public string TtyDevice;
        public short TtyBaudRate;
        public short TtyWordLength;
        public string TcpHost;
        public int TcpPort;
        public string SpxNetwork;
        public string SpxNode;
        public string SpxSocket;
        /// <summary>
        /// NameInternal is a plain string kept next to the composed Name entry; GetName returns
        /// Name, not this field.
        /// </summary>
        public string NameInternal;
        public short EncodingType;

        #region Bit access

        public bool IF_INQ_WO_SIGN_IN => OptionBits.CheckBit(3);
        public bool IF_TBD_8 => OptionBits.CheckBit(8);

        #endregion Bit access

        /// <summary>
        /// Example: "interface_link" upper-cases to "INTERFACE_LINK" and returns true; args must
        /// not be null.
        /// </summary>
        public static bool ReferencesFile(string args)
        {
            if (args.ToUpper() == "INTERFACE") return true;
            if (args.ToUpper() == "INTERFACE_LINK") return true;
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

    #endregion DbInterface
}
