/*
 * Builds a DbInterface from a raw INTERFACE record and attaches every INTERFACE_LINK record that
 * points at it, each converted to a DbInterfaceLinks entry. The interface record comes from source
 * when it has the right type; otherwise it comes from a lookup by interfaceID, which throws
 * PartNotFound on a miss. Most columns, including the serial, TCP and SPX connection settings, are
 * copied without conversion; only the keys, the name and OptionBits are wrapped.
 */
using System.Collections.Generic;

namespace Elmetor.PosCore.Extensibility.DataStore.DbRecords
{
    internal class DbInterfaceFactory {
        internal static DbInterface Create(DataStoreClient ds, int interfaceID, object source)
        {
            var retval = new DbInterface();

            RawRecords.INTERFACE r = null;
            if (source is RawRecords.INTERFACE)
            {
                r = ((RawRecords.INTERFACE)source);
            }
            else if ((r = ds.Find_INTERFACE_By_InterfaceID(interfaceID)) == null)
            {
                // received request to create with key we can't find...
                string message = "'Find_INTERFACE_By_InterfaceID( interfaceID )' called with " + interfaceID;
                throw new DataStoreFailedException(DataStoreStatus.PartNotFound, message, RawFileType.INTERFACE);
            }

            // Translate raw record into DB object.
            retval.InterfaceID = new DbKey.InterfaceID(r.InterfaceID);
            retval.HierStrucID = new DbKey.HierStrucID(r.HierStrucID);
            retval.ObjectNumber = r.ObjectNumber;
            retval.PosPcID = new DbKey.PosPcID(r.PosPcID);
            // The backup PC uses the same PosPcID key type as the primary PC.
            retval.BackupPosPcID = new DbKey.PosPcID(r.BackupPosPcID);

            // The name is initialized from the data store through NameID rather than copied as
            // text, while NameInternal below is copied as stored.
            retval.Name.Initialize(ds, r.NameID);

            retval.ServiceType = r.ServiceType;
            retval.OptionBits = new Bits(r.OptionBits);
            retval.ScriptName = r.ScriptName;
            retval.HeapSize = r.HeapSize;
            retval.Timeout = r.Timeout;
            retval.PingFrequency = r.PingFrequency;
            retval.BackupInterfaceNumber = r.BackupInterfaceNumber;
            retval.OfflineInterfaceNumber = r.OfflineInterfaceNumber;
            retval.SimDbSync = r.SimDbSync;
            retval.SimDbDll = r.SimDbDll;
            retval.SimDbInterfaceNumber = r.SimDbInterfaceNumber;
            retval.InterfaceType = r.InterfaceType;
            // TtyOptionBits stays a raw value, unlike OptionBits above, which is wrapped in Bits.
            retval.TtyOptionBits = r.TtyOptionBits;
            retval.TtyDevice = r.TtyDevice;
            retval.TtyBaudRate = r.TtyBaudRate;
            retval.TtyWordLength = r.TtyWordLength;
            retval.TcpHost = r.TcpHost;
            retval.TcpPort = r.TcpPort;
            retval.SpxNetwork = r.SpxNetwork;
            retval.SpxNode = r.SpxNode;
            retval.SpxSocket = r.SpxSocket;
            retval.NameInternal = r.NameInternal;
            // ServiceID is stored only as a key; unlike DbCreditDriverInstanceFactory, this code
            // does not look up a SERVICE record.
            retval.ServiceID = new DbKey.ServiceID(r.ServiceID);
            retval.EncodingType = r.EncodingType;

            // Links are looked up by r.InterfaceID, so a source record always gets its own links
            // even when its key differs from interfaceID.
            List<RawRecords.INTERFACE_LINK> llInterfaceLinks = ds.Find_INTERFACE_LINK_List_By_InterfaceID(r.InterfaceID);
            // An interface with no links gets an empty InterfaceLinks list, not null.
            retval.InterfaceLinks = new List<DbInterfaceLinks>();
            // Links keep the order the data store returns them in; LinkIndex is copied but not
            // used to sort them.
            foreach (var record in llInterfaceLinks)
            {
                var newInterfaceLinks = new DbInterfaceLinks();
                retval.InterfaceLinks.Add(newInterfaceLinks);

                newInterfaceLinks.InterfaceLinkID = new DbKey.InterfaceLinkID(record.InterfaceLinkID);
                newInterfaceLinks.HierStrucID = new DbKey.HierStrucID(record.HierStrucID);
                newInterfaceLinks.LinkIndex = record.LinkIndex;
                newInterfaceLinks.InterfaceID = new DbKey.InterfaceID(record.InterfaceID);
            }
            return retval;
        }
    }
}
