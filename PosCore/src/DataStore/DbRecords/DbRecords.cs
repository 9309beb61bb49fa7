/*
 * Turns raw data store rows into typed record objects derived from DbRecordBase. It covers
 * multimedia, service hosts, printer groups, interfaces, credit driver instances, barcode formats
 * and sets, and employee classes. Each class has a static ReferencesFile check that names,
 * ignoring case, the raw files it reads, and an internal static Create factory that takes the
 * DataStoreClient, a key and an untyped source row. Create checks the source's runtime type and
 * copies its columns into typed keys, string entries and Bits. Where a record has children, Create
 * then asks the client for the child rows by the passed key and builds the child list. A source of
 * the wrong type makes Create throw DataStoreFailedException with PartNotFound, so callers must
 * pass the raw row that matches the class.
 */
using System;
using System.Collections.Generic;
namespace Elmetor.PosCore.DataStore.DbRecords
{
    /// <summary>
    /// A multimedia header with its data rows, each row tagged with a LangID. It reports both an
    /// object number and a name to the base class.
    /// </summary>
    public class DbMultiMedia : DbRecordBase
    {
        /// <summary>
        /// A typed key wrapping the raw MediaID column. Create builds it from the raw row, not from
        /// the mediaID argument.
        /// </summary>
        public DbKey.MediaID MediaID;
        public DbKey.HierStrucID HierStrucID;
        public int ObjectNumber;
        public DbStringEntry Name;
        public short MediaType;
        /// <summary>
        /// Starts as an empty list so a record made with new never has a null Data. Create replaces
        /// it with a list of the rows it finds.
        /// </summary>
        public List<DbMultiMediaData> Data = new List<DbMultiMediaData>();
        /// <summary>
        /// Upper-cases the name before comparing, so "multimedia_data" also matches. Returns true
        /// for the header file and its data file and false for any other name. A null name throws
        /// NullReferenceException from ToUpper.
        /// </summary>
        public static bool ReferencesFile(string args)
        {
            if (args.ToUpper() == "MULTIMEDIA")
            {
                return true;
            }
            if (args.ToUpper() == "MULTIMEDIA_DATA")
            {
                return true;
            }
            return false;
        }
        /// <summary>
        /// Paired with SupportsObjectNumber returning true. The value is the raw ObjectNumber
        /// column that Create copies.
        /// </summary>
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
        /// <summary>
        /// Works in two steps: first the header columns from source, which must be a raw MULTIMEDIA
        /// row, then every MULTIMEDIA_DATA row found for mediaID. The child lookup uses the mediaID
        /// argument rather than raw.MediaID, so the caller must pass the key of the same media.
        /// </summary>
        internal static DbMultiMedia Create(DataStoreClient ds, int mediaID, object source)
        {
            DbMultiMedia record = new DbMultiMedia();
            // Null fails the is test as well, so a null source reaches the throw below rather than
            // a NullReferenceException.
            if (source is Elmetor.PosCore.DataStore.RawRecords.MULTIMEDIA)
            {
                Elmetor.PosCore.DataStore.RawRecords.MULTIMEDIA raw = (Elmetor.PosCore.DataStore.RawRecords.MULTIMEDIA)source;
                record.MediaID = new DbKey.MediaID(raw.MediaID);
                record.HierStrucID = new DbKey.HierStrucID(raw.HierStrucID);
                record.ObjectNumber = raw.ObjectNumber;
                // The name is not copied as text; Initialize is handed the client and the raw
                // NameID.
                record.Name.Initialize(ds, raw.NameID);
                record.MediaType = raw.MediaType;
            }
            else
            {
                // The message and file type name the parent file, MULTIMEDIA, even though the
                // child file is listed in ReferencesFile too.
                throw new DataStoreFailedException(DataStoreStatus.PartNotFound, "MULTIMEDIA", RawFileType.MULTIMEDIA);
            }
            // When the lookup returns no rows, the loop does nothing and the header is returned
            // with an empty Data list.
            List<Elmetor.PosCore.DataStore.RawRecords.MULTIMEDIA_DATA> children = ds.Find_MULTIMEDIA_DATA_List_By_MediaID(mediaID);
            // Replaces the starting list so the result holds only the rows from this lookup.
            record.Data = new List<DbMultiMediaData>();
            foreach (Elmetor.PosCore.DataStore.RawRecords.MULTIMEDIA_DATA item in children)
            {
                DbMultiMediaData child = new DbMultiMediaData();
                // The child is added before its fields are set. Because the list holds the
                // reference, the later assignments still show through Data.
                record.Data.Add(child);
                child.MediaDataID = new DbKey.MediaDataID(item.MediaDataID);
                child.MediaID = new DbKey.MediaID(item.MediaID);
                child.HierStrucID = new DbKey.HierStrucID(item.HierStrucID);
                child.LangID = new DbKey.LangID(item.LangID);
                // The media payload is assigned straight from the raw row, with no conversion.
                child.MediaData = item.MediaData;
            }
            return record;
        }
    }
    /// <summary>
    /// A service host record. It reports a name but no object number, so it has no GetObjectNumber
    /// override.
    /// </summary>
    public class DbServiceHost : DbRecordBase
    {
        public DbKey.ServiceHostID ServiceHostID;
        public DbKey.HierStrucID HierStrucID;
        public DbStringEntry Name;
        public int ServiceType;
        public int IsConnectionless;
        public string DefaultGateway;
        public string NetMask;
        public string HostName;
        /// <summary>
        /// The default only matters for a host made with new and never filled. Create replaces it
        /// with a Bits built from the raw OptionBits.
        /// </summary>
        public Bits OptionBits = new Bits(1);
        public int SimphonyPlatform;
        public string Version;
        public DbKey.SecRecAuthKeyID SecRecAuthKeyId;
        /// <summary>
        /// Reads bit 1 of OptionBits. Bit numbers in these accessors start at 1.
        /// </summary>
        public bool TBD => OptionBits.CheckBit(1);
        public static bool ReferencesFile(string args)
        {
            if (args.ToUpper() == "SERVICE_HOST")
            {
                return true;
            }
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
        /// <summary>
        /// Copies each SERVICE_HOST column one to one and loads no child rows.
        /// </summary>
        internal static DbServiceHost Create(DataStoreClient ds, int serviceHostID, object source)
        {
            DbServiceHost record = new DbServiceHost();
            if (source is Elmetor.PosCore.DataStore.RawRecords.SERVICE_HOST)
            {
                Elmetor.PosCore.DataStore.RawRecords.SERVICE_HOST raw = (Elmetor.PosCore.DataStore.RawRecords.SERVICE_HOST)source;
                record.ServiceHostID = new DbKey.ServiceHostID(raw.ServiceHostID);
                record.HierStrucID = new DbKey.HierStrucID(raw.HierStrucID);
                record.Name.Initialize(ds, raw.NameID);
                record.ServiceType = raw.ServiceType;
                record.IsConnectionless = raw.IsConnectionless;
                record.DefaultGateway = raw.DefaultGateway;
                record.NetMask = raw.NetMask;
                record.HostName = raw.HostName;
                // A new Bits is built per record from the raw value, so two records never share
                // one flag object.
                record.OptionBits = new Bits(raw.OptionBits);
                record.SimphonyPlatform = raw.SimphonyPlatform;
                record.Version = raw.Version;
                record.SecRecAuthKeyId = new DbKey.SecRecAuthKeyID(raw.SecRecAuthKeyId);
            }
            else
            {
                throw new DataStoreFailedException(DataStoreStatus.PartNotFound, "SERVICE_HOST", RawFileType.SERVICE_HOST);
            }
            return record;
        }
    }
    /// <summary>
    /// A printer group and its member printers, loaded from PRINTER_GROUP_DETAIL.
    /// </summary>
    public class DbPrinterGroup : DbRecordBase
    {
        public DbKey.PrinterGroupID PrinterGroupID;
        public DbKey.HierStrucID HierStrucID;
        public int ObjectNumber;
        public DbStringEntry Name;
        public Bits OptionBits = new Bits(1);
        public List<DbPrinterGroupPrinters> Printers = new List<DbPrinterGroupPrinters>();
        /// <summary>
        /// True when bit 1 of the group's raw option bits is set.
        /// </summary>
        public bool All => OptionBits.CheckBit(1);
        public static bool ReferencesFile(string args)
        {
            if (args.ToUpper() == "PRINTER_GROUP")
            {
                return true;
            }
            if (args.ToUpper() == "PRINTER_GROUP_DETAIL")
            {
                return true;
            }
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
        /// <summary>
        /// Unlike the other factories here, the key is a long. It goes straight to the detail
        /// lookup, and each detail row found becomes one DbPrinterGroupPrinters entry that links
        /// this group to a PrinterID.
        /// </summary>
        internal static DbPrinterGroup Create(DataStoreClient ds, long printerGroupID, object source)
        {
            DbPrinterGroup record = new DbPrinterGroup();
            if (source is Elmetor.PosCore.DataStore.RawRecords.PRINTER_GROUP)
            {
                Elmetor.PosCore.DataStore.RawRecords.PRINTER_GROUP raw = (Elmetor.PosCore.DataStore.RawRecords.PRINTER_GROUP)source;
                record.PrinterGroupID = new DbKey.PrinterGroupID(raw.PrinterGroupID);
                record.HierStrucID = new DbKey.HierStrucID(raw.HierStrucID);
                record.ObjectNumber = raw.ObjectNumber;
                record.Name.Initialize(ds, raw.NameID);
                record.OptionBits = new Bits(raw.OptionBits);
            }
            else
            {
                throw new DataStoreFailedException(DataStoreStatus.PartNotFound, "PRINTER_GROUP", RawFileType.PRINTER_GROUP);
            }
            // The order of Printers is the order in which the lookup returns the rows. Create does
            // no sorting.
            List<Elmetor.PosCore.DataStore.RawRecords.PRINTER_GROUP_DETAIL> children = ds.Find_PRINTER_GROUP_DETAIL_List_By_PrinterGroupID(printerGroupID);
            record.Printers = new List<DbPrinterGroupPrinters>();
            foreach (Elmetor.PosCore.DataStore.RawRecords.PRINTER_GROUP_DETAIL item in children)
            {
                DbPrinterGroupPrinters child = new DbPrinterGroupPrinters();
                record.Printers.Add(child);
                child.PrinterGroupDetailID = new DbKey.PrinterGroupDetailID(item.PrinterGroupDetailID);
                child.HierStrucID = new DbKey.HierStrucID(item.HierStrucID);
                child.PrinterGroupID = new DbKey.PrinterGroupID(item.PrinterGroupID);
                child.PrinterID = new DbKey.PrinterID(item.PrinterID);
            }
            return record;
        }
    }
    /// <summary>
    /// An interface definition with its link rows. It holds connection settings for serial, TCP and
    /// SPX links side by side.
    /// </summary>
    public class DbInterface : DbRecordBase
    {
        public DbKey.InterfaceID InterfaceID;
        public DbKey.HierStrucID HierStrucID;
        public int ObjectNumber;
        public DbKey.PosPcID PosPcID;
        public DbKey.PosPcID BackupPosPcID;
        public DbStringEntry Name;
        public short ServiceType;
        /// <summary>
        /// Only bits 3 and 8 have named accessors below. All other bits are kept in the Bits but
        /// not exposed by this class.
        /// </summary>
        public Bits OptionBits = new Bits(8);
        public string ScriptName;
        public int HeapSize;
        public int Timeout;
        public int PingFrequency;
        /// <summary>
        /// BackupInterfaceNumber and OfflineInterfaceNumber are copied as plain numbers, not as
        /// typed keys.
        /// </summary>
        public int BackupInterfaceNumber;
        public int OfflineInterfaceNumber;
        public int SimDbSync;
        public string SimDbDll;
        public int SimDbInterfaceNumber;
        public short InterfaceType;
        public string TtyOptionBits;
        /// <summary>
        /// The serial, TCP and SPX settings are all copied whatever InterfaceType holds. Create
        /// does not choose among them.
        /// </summary>
        public string TtyDevice;
        public short TtyBaudRate;
        public short TtyWordLength;
        public string TcpHost;
        public int TcpPort;
        public string SpxNetwork;
        public string SpxNode;
        public string SpxSocket;
        public string NameInternal;
        public DbKey.ServiceID ServiceID;
        public short EncodingType;
        public List<DbInterfaceLinks> InterfaceLinks = new List<DbInterfaceLinks>();
        /// <summary>
        /// Reads bit 3 of OptionBits.
        /// </summary>
        public bool IF_INQ_WO_SIGN_IN => OptionBits.CheckBit(3);
        public bool IF_TBD_8 => OptionBits.CheckBit(8);
        public static bool ReferencesFile(string args)
        {
            if (args.ToUpper() == "INTERFACE")
            {
                return true;
            }
            if (args.ToUpper() == "INTERFACE_LINK")
            {
                return true;
            }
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
        internal static DbInterface Create(DataStoreClient ds, int interfaceID, object source)
        {
            DbInterface record = new DbInterface();
            // As in the other factories, a null or mistyped source goes to the PartNotFound throw.
            if (source is Elmetor.PosCore.DataStore.RawRecords.INTERFACE)
            {
                Elmetor.PosCore.DataStore.RawRecords.INTERFACE raw = (Elmetor.PosCore.DataStore.RawRecords.INTERFACE)source;
                record.InterfaceID = new DbKey.InterfaceID(raw.InterfaceID);
                record.HierStrucID = new DbKey.HierStrucID(raw.HierStrucID);
                record.ObjectNumber = raw.ObjectNumber;
                record.PosPcID = new DbKey.PosPcID(raw.PosPcID);
                record.BackupPosPcID = new DbKey.PosPcID(raw.BackupPosPcID);
                record.Name.Initialize(ds, raw.NameID);
                record.ServiceType = raw.ServiceType;
                record.OptionBits = new Bits(raw.OptionBits);
                record.ScriptName = raw.ScriptName;
                record.HeapSize = raw.HeapSize;
                record.Timeout = raw.Timeout;
                record.PingFrequency = raw.PingFrequency;
                record.BackupInterfaceNumber = raw.BackupInterfaceNumber;
                record.OfflineInterfaceNumber = raw.OfflineInterfaceNumber;
                record.SimDbSync = raw.SimDbSync;
                record.SimDbDll = raw.SimDbDll;
                record.SimDbInterfaceNumber = raw.SimDbInterfaceNumber;
                record.InterfaceType = raw.InterfaceType;
                // Kept as the raw string. Unlike OptionBits, it is not wrapped in Bits.
                record.TtyOptionBits = raw.TtyOptionBits;
                record.TtyDevice = raw.TtyDevice;
                record.TtyBaudRate = raw.TtyBaudRate;
                record.TtyWordLength = raw.TtyWordLength;
                record.TcpHost = raw.TcpHost;
                record.TcpPort = raw.TcpPort;
                record.SpxNetwork = raw.SpxNetwork;
                record.SpxNode = raw.SpxNode;
                record.SpxSocket = raw.SpxSocket;
                record.NameInternal = raw.NameInternal;
                // The raw ServiceID becomes a typed key, but Create does not load the service
                // itself, unlike DbCreditDriverInstance.
                record.ServiceID = new DbKey.ServiceID(raw.ServiceID);
                record.EncodingType = raw.EncodingType;
            }
            else
            {
                throw new DataStoreFailedException(DataStoreStatus.PartNotFound, "INTERFACE", RawFileType.INTERFACE);
            }
            // Each INTERFACE_LINK row found for interfaceID becomes one DbInterfaceLinks entry.
            // LinkIndex is copied but not used to order the list.
            List<Elmetor.PosCore.DataStore.RawRecords.INTERFACE_LINK> children = ds.Find_INTERFACE_LINK_List_By_InterfaceID(interfaceID);
            record.InterfaceLinks = new List<DbInterfaceLinks>();
            foreach (Elmetor.PosCore.DataStore.RawRecords.INTERFACE_LINK item in children)
            {
                DbInterfaceLinks child = new DbInterfaceLinks();
                record.InterfaceLinks.Add(child);
                child.InterfaceLinkID = new DbKey.InterfaceLinkID(item.InterfaceLinkID);
                child.HierStrucID = new DbKey.HierStrucID(item.HierStrucID);
                child.LinkIndex = item.LinkIndex;
                child.InterfaceID = new DbKey.InterfaceID(item.InterfaceID);
            }
            return record;
        }
    }
    /// <summary>
    /// A credit driver instance joined with the service it uses and that service's host. It keeps
    /// its name as a raw StringNumberID key and does not override GetName or SupportsName.
    /// </summary>
    public class DbCreditDriverInstance : DbRecordBase
    {
        public DbKey.CredDrvInstID CredDrvInstID;
        public DbKey.HierStrucID HierStrucID;
        public int ObjectNumber;
        public DbKey.StringNumberID NameID;
        public DbKey.CredDrvID CredDrvID;
        public string ConfigInfo;
        public DbKey.ServiceID ServiceID;
        /// <summary>
        /// Both nested records are created up front. They stay non-null even when Create finds no
        /// matching service or host row, and in that case they keep their default field values.
        /// </summary>
        public DbService Service = new DbService();
        public DbServiceHost ServiceHost = new DbServiceHost();
        /// <summary>
        /// Also answers true for SERVICE and SERVICE_HOST, because Create reads those files to fill
        /// Service and ServiceHost.
        /// </summary>
        public static bool ReferencesFile(string args)
        {
            if (args.ToUpper() == "CREDIT_DRIVER_INSTANCE")
            {
                return true;
            }
            if (args.ToUpper() == "SERVICE")
            {
                return true;
            }
            if (args.ToUpper() == "SERVICE_HOST")
            {
                return true;
            }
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
        /// <summary>
        /// Runs three dependent lookups in a fixed order: the raw instance, then SERVICE by the
        /// instance's ServiceID, then SERVICE_HOST by the ServiceHostID found on that service. The
        /// host lookup must come after the service copy, since it reads
        /// record.Service.ServiceHostID.
        /// </summary>
        internal static DbCreditDriverInstance Create(DataStoreClient ds, int credDrvInstID, object source)
        {
            DbCreditDriverInstance record = new DbCreditDriverInstance();
            if (source is Elmetor.PosCore.DataStore.RawRecords.CREDIT_DRIVER_INSTANCE)
            {
                Elmetor.PosCore.DataStore.RawRecords.CREDIT_DRIVER_INSTANCE raw = (Elmetor.PosCore.DataStore.RawRecords.CREDIT_DRIVER_INSTANCE)source;
                record.CredDrvInstID = new DbKey.CredDrvInstID(raw.CredDrvInstID);
                record.HierStrucID = new DbKey.HierStrucID(raw.HierStrucID);
                record.ObjectNumber = raw.ObjectNumber;
                // The name is kept as a key only. No DbStringEntry is initialized for it.
                record.NameID = new DbKey.StringNumberID(raw.NameID);
                record.CredDrvID = new DbKey.CredDrvID(raw.CredDrvID);
                record.ConfigInfo = raw.ConfigInfo;
                record.ServiceID = new DbKey.ServiceID(raw.ServiceID);
            }
            else
            {
                throw new DataStoreFailedException(DataStoreStatus.PartNotFound, "CREDIT_DRIVER_INSTANCE", RawFileType.CREDIT_DRIVER_INSTANCE);
            }
            // Keys are cast back to int for the client's lookup methods. A missing service is not
            // an error: Service keeps its defaults and Create carries on.
            Elmetor.PosCore.DataStore.RawRecords.SERVICE service = ds.Find_SERVICE_By_ServiceID((int)record.ServiceID);
            if (service != null)
            {
                // These copies go into the DbService made by the field initializer, not into a
                // fresh object.
                record.Service.ServiceID = new DbKey.ServiceID(service.ServiceID);
                record.Service.HierStrucID = new DbKey.HierStrucID(service.HierStrucID);
                record.Service.ServiceHostID = new DbKey.ServiceHostID(service.ServiceHostID);
                record.Service.Protocol = service.Protocol;
                record.Service.Port = service.Port;
                record.Service.URL = service.URL;
                record.Service.ServiceType = service.ServiceType;
                record.Service.Description = service.Description;
                record.Service.SecAuthCurrentKeyID = service.SecAuthCurrentKeyID;
                record.Service.SecAuthOldKeyID = service.SecAuthOldKeyID;
                record.Service.ClearTotalsTime = service.ClearTotalsTime;
                record.Service.DbUpdateFrequency = service.DbUpdateFrequency;
            }
            // When no service was found, this reads ServiceHostID from the untouched default
            // DbService, so the host lookup runs with that default key.
            Elmetor.PosCore.DataStore.RawRecords.SERVICE_HOST serviceHost = ds.Find_SERVICE_HOST_By_ServiceHostID((int)record.Service.ServiceHostID);
            if (serviceHost != null)
            {
                record.ServiceHost.ServiceHostID = new DbKey.ServiceHostID(serviceHost.ServiceHostID);
                record.ServiceHost.HierStrucID = new DbKey.HierStrucID(serviceHost.HierStrucID);
                // The nested host is filled field by field here instead of through
                // DbServiceHost.Create. A column added to one mapping has to be added to the other
                // by hand.
                record.ServiceHost.Name.Initialize(ds, serviceHost.NameID);
                record.ServiceHost.ServiceType = serviceHost.ServiceType;
                record.ServiceHost.IsConnectionless = serviceHost.IsConnectionless;
                record.ServiceHost.DefaultGateway = serviceHost.DefaultGateway;
                record.ServiceHost.NetMask = serviceHost.NetMask;
                record.ServiceHost.HostName = serviceHost.HostName;
                // Same Bits conversion as DbServiceHost.Create, giving the nested host its own
                // flag object.
                record.ServiceHost.OptionBits = new Bits(serviceHost.OptionBits);
                record.ServiceHost.SimphonyPlatform = serviceHost.SimphonyPlatform;
                record.ServiceHost.Version = serviceHost.Version;
                record.ServiceHost.SecRecAuthKeyId = new DbKey.SecRecAuthKeyID(serviceHost.SecRecAuthKeyId);
            }
            return record;
        }
    }
    /// <summary>
    /// One barcode format, tied to its set by BarcodeFormatSetID and carrying its own index within
    /// that set.
    /// </summary>
    public class DbBarcodeFormat : DbRecordBase
    {
        public DbKey.BarcodeFormatID BarcodeFormatID;
        public DbKey.HierStrucID HierStrucID;
        public DbStringEntry Name;
        public DbKey.BarcodeFormatSetID BarcodeFormatSetID;
        public short BarcodeFormatIndex;
        public int Length;
        public int StartPosition;
        public int ReturnedLength;
        /// <summary>
        /// Copied as a plain bool from the raw Custom column.
        /// </summary>
        public bool Custom;
        public static bool ReferencesFile(string args)
        {
            if (args.ToUpper() == "BARCODE_FORMAT")
            {
                return true;
            }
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
        /// <summary>
        /// Copies the columns of one BARCODE_FORMAT row and loads nothing else. Length,
        /// StartPosition and ReturnedLength are taken as they are, with no checks against each
        /// other.
        /// </summary>
        internal static DbBarcodeFormat Create(DataStoreClient ds, int barcodeFormatID, object source)
        {
            DbBarcodeFormat record = new DbBarcodeFormat();
            if (source is Elmetor.PosCore.DataStore.RawRecords.BARCODE_FORMAT)
            {
                Elmetor.PosCore.DataStore.RawRecords.BARCODE_FORMAT raw = (Elmetor.PosCore.DataStore.RawRecords.BARCODE_FORMAT)source;
                record.BarcodeFormatID = new DbKey.BarcodeFormatID(raw.BarcodeFormatID);
                record.HierStrucID = new DbKey.HierStrucID(raw.HierStrucID);
                record.Name.Initialize(ds, raw.NameID);
                record.BarcodeFormatSetID = new DbKey.BarcodeFormatSetID(raw.BarcodeFormatSetID);
                record.BarcodeFormatIndex = raw.BarcodeFormatIndex;
                record.Length = raw.Length;
                record.StartPosition = raw.StartPosition;
                record.ReturnedLength = raw.ReturnedLength;
                record.Custom = raw.Custom;
            }
            else
            {
                throw new DataStoreFailedException(DataStoreStatus.PartNotFound, "BARCODE_FORMAT", RawFileType.BARCODE_FORMAT);
            }
            return record;
        }
    }
    /// <summary>
    /// A barcode format set together with all of its formats.
    /// </summary>
    public class DbBarcodeFormatSet : DbRecordBase
    {
        public DbKey.BarcodeFormatSetID BarcodeFormatSetID;
        public DbKey.HierStrucID HierStrucID;
        public DbStringEntry Name;
        public int ObjectNumber;
        public List<DbBarcodeFormat> BarcodeFormats = new List<DbBarcodeFormat>();
        /// <summary>
        /// Answers true for BARCODE_FORMAT as well, because Create loads the set's formats from
        /// that file.
        /// </summary>
        public static bool ReferencesFile(string args)
        {
            if (args.ToUpper() == "BARCODE_FORMAT_SET")
            {
                return true;
            }
            if (args.ToUpper() == "BARCODE_FORMAT")
            {
                return true;
            }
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
        /// <summary>
        /// After the header, every BARCODE_FORMAT row for barcodeFormatSetID becomes a
        /// DbBarcodeFormat. Each is built inline with the same copy that DbBarcodeFormat.Create
        /// does, so the two copies must change together when a column is added.
        /// </summary>
        internal static DbBarcodeFormatSet Create(DataStoreClient ds, int barcodeFormatSetID, object source)
        {
            DbBarcodeFormatSet record = new DbBarcodeFormatSet();
            if (source is Elmetor.PosCore.DataStore.RawRecords.BARCODE_FORMAT_SET)
            {
                Elmetor.PosCore.DataStore.RawRecords.BARCODE_FORMAT_SET raw = (Elmetor.PosCore.DataStore.RawRecords.BARCODE_FORMAT_SET)source;
                record.BarcodeFormatSetID = new DbKey.BarcodeFormatSetID(raw.BarcodeFormatSetID);
                record.HierStrucID = new DbKey.HierStrucID(raw.HierStrucID);
                record.Name.Initialize(ds, raw.NameID);
                record.ObjectNumber = raw.ObjectNumber;
            }
            else
            {
                throw new DataStoreFailedException(DataStoreStatus.PartNotFound, "BARCODE_FORMAT_SET", RawFileType.BARCODE_FORMAT_SET);
            }
            // The lookup uses the barcodeFormatSetID argument, so the formats belong to the key
            // the caller passed.
            List<Elmetor.PosCore.DataStore.RawRecords.BARCODE_FORMAT> children = ds.Find_BARCODE_FORMAT_List_By_BarcodeFormatSetID(barcodeFormatSetID);
            record.BarcodeFormats = new List<DbBarcodeFormat>();
            foreach (Elmetor.PosCore.DataStore.RawRecords.BARCODE_FORMAT item in children)
            {
                DbBarcodeFormat child = new DbBarcodeFormat();
                record.BarcodeFormats.Add(child);
                child.BarcodeFormatID = new DbKey.BarcodeFormatID(item.BarcodeFormatID);
                child.HierStrucID = new DbKey.HierStrucID(item.HierStrucID);
                // Each child's name is initialized against the same client as the set's name.
                child.Name.Initialize(ds, item.NameID);
                child.BarcodeFormatSetID = new DbKey.BarcodeFormatSetID(item.BarcodeFormatSetID);
                child.BarcodeFormatIndex = item.BarcodeFormatIndex;
                child.Length = item.Length;
                child.StartPosition = item.StartPosition;
                child.ReturnedLength = item.ReturnedLength;
                child.Custom = item.Custom;
            }
            return record;
        }
    }
    /// <summary>
    /// Per-class operator options held as 26 flags. Each bool property below reads one bit,
    /// numbered 1 to 26 in the order they are declared.
    /// </summary>
    public class DbEmployeeClassOperator : DbRecordBase
    {
        public DbKey.EmployeeClassOperatorID EmployeeClassOperatorID;
        public DbKey.EmpClassID EmpClassID;
        public DbKey.HierStrucID HierStrucID;
        /// <summary>
        /// The flags are not unpacked at load. Every read of a property below calls CheckBit on the
        /// stored Bits.
        /// </summary>
        public Bits OptionBits = new Bits(26);
        public bool TableEntryReqd => OptionBits.CheckBit(1);
        public bool CoversEntryReqd => OptionBits.CheckBit(2);
        public bool StartCheckForAnotherEmployee => OptionBits.CheckBit(3);
        public bool EmplNumOtherChk => OptionBits.CheckBit(4);
        public bool OnDemand => OptionBits.CheckBit(5);
        public bool TempOnDemand => OptionBits.CheckBit(6);
        public bool ChkPickupReqd => OptionBits.CheckBit(7);
        public bool PopUp => OptionBits.CheckBit(8);
        public bool LineByLineRec => OptionBits.CheckBit(9);
        public bool DisplayMiNlu => OptionBits.CheckBit(10);
        public bool NluListStayDown => OptionBits.CheckBit(11);
        public bool DisplayCndmnt => OptionBits.CheckBit(12);
        public bool BankEntryReqd => OptionBits.CheckBit(13);
        public bool SeatReqd => OptionBits.CheckBit(14);
        public bool AutoSignout => OptionBits.CheckBit(15);
        public bool ReqGuestChkId => OptionBits.CheckBit(16);
        public bool HhtPopUp => OptionBits.CheckBit(17);
        public bool HhtDisplayMiNlu => OptionBits.CheckBit(18);
        public bool DbcsEmployee => OptionBits.CheckBit(19);
        public bool CshDrwrReconnect => OptionBits.CheckBit(20);
        public bool UwsPowerCycle => OptionBits.CheckBit(21);
        public bool HhtReprntChkRcpt => OptionBits.CheckBit(22);
        public bool SortChkByTblName => OptionBits.CheckBit(23);
        public bool SpecialOnDemand => OptionBits.CheckBit(24);
        public bool ViewBlindTotals => OptionBits.CheckBit(25);
        /// <summary>
        /// The highest bit any accessor reads is 26.
        /// </summary>
        public bool AllowAssignedReceptacleAccess => OptionBits.CheckBit(26);
        public static bool ReferencesFile(string args)
        {
            if (args.ToUpper() == "EMPLOYEE_CLASS_OPERATOR")
            {
                return true;
            }
            return false;
        }
        /// <summary>
        /// Copies four columns from an EMPLOYEE_CLASS_OPERATOR row and loads no children.
        /// </summary>
        internal static DbEmployeeClassOperator Create(DataStoreClient ds, int employeeClassOperatorID, object source)
        {
            DbEmployeeClassOperator record = new DbEmployeeClassOperator();
            if (source is Elmetor.PosCore.DataStore.RawRecords.EMPLOYEE_CLASS_OPERATOR)
            {
                Elmetor.PosCore.DataStore.RawRecords.EMPLOYEE_CLASS_OPERATOR raw = (Elmetor.PosCore.DataStore.RawRecords.EMPLOYEE_CLASS_OPERATOR)source;
                record.EmployeeClassOperatorID = new DbKey.EmployeeClassOperatorID(raw.EmployeeClassOperatorID);
                record.EmpClassID = new DbKey.EmpClassID(raw.EmpClassID);
                record.HierStrucID = new DbKey.HierStrucID(raw.HierStrucID);
                // A new Bits per operator row, built from that row's raw bits.
                record.OptionBits = new Bits(raw.OptionBits);
            }
            else
            {
                throw new DataStoreFailedException(DataStoreStatus.PartNotFound, "EMPLOYEE_CLASS_OPERATOR", RawFileType.EMPLOYEE_CLASS_OPERATOR);
            }
            return record;
        }
    }
    /// <summary>
    /// An employee class with its touchscreen assignments and its operator option rows.
    /// </summary>
    public class DbEmployeeClass : DbRecordBase
    {
        public DbKey.EmpClassID EmpClassID;
        public DbKey.HierStrucID HierStrucID;
        public int ObjectNumber;
        public Bits IslOptionBits = new Bits(1);
        /// <summary>
        /// RmcAccLvlID and RwAccLvlID share the AccLvlID key type but come from separate raw
        /// columns.
        /// </summary>
        public DbKey.AccLvlID RmcAccLvlID;
        public DbKey.AccLvlID RwAccLvlID;
        public int DayMinutesOvertime;
        /// <summary>
        /// Held as the CMAccountingMethod enum. Create casts the raw number directly, and a C# enum
        /// cast accepts values with no named member, so an unknown number is kept rather than
        /// rejected.
        /// </summary>
        public CMAccountingMethod CMAccountingMethodID;
        public int ServerBankingTemplateObjNum;
        public List<DbEmployeeClassTouchscreen> Touchscreens = new List<DbEmployeeClassTouchscreen>();
        public List<DbEmployeeClassOperator> Operators = new List<DbEmployeeClassOperator>();
        /// <summary>
        /// Reads bit 1 of IslOptionBits, the only flag this class names.
        /// </summary>
        public bool TBD => IslOptionBits.CheckBit(1);
        /// <summary>
        /// Answers true for the class file and both child files that Create reads.
        /// </summary>
        public static bool ReferencesFile(string args)
        {
            if (args.ToUpper() == "EMPLOYEE_CLASS")
            {
                return true;
            }
            if (args.ToUpper() == "EMPLOYEE_CLASS_TOUCHSCREEN")
            {
                return true;
            }
            if (args.ToUpper() == "EMPLOYEE_CLASS_OPERATOR")
            {
                return true;
            }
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
        /// <summary>
        /// Loads the class header, then two separate child lists, touchscreens and operators, each
        /// looked up by empClassID. Operators are built inline with the same four fields as
        /// DbEmployeeClassOperator.Create, so a change to that mapping has to be made in both
        /// places.
        /// </summary>
        internal static DbEmployeeClass Create(DataStoreClient ds, int empClassID, object source)
        {
            DbEmployeeClass record = new DbEmployeeClass();
            if (source is Elmetor.PosCore.DataStore.RawRecords.EMPLOYEE_CLASS)
            {
                Elmetor.PosCore.DataStore.RawRecords.EMPLOYEE_CLASS raw = (Elmetor.PosCore.DataStore.RawRecords.EMPLOYEE_CLASS)source;
                record.EmpClassID = new DbKey.EmpClassID(raw.EmpClassID);
                record.HierStrucID = new DbKey.HierStrucID(raw.HierStrucID);
                record.ObjectNumber = raw.ObjectNumber;
                record.IslOptionBits = new Bits(raw.IslOptionBits);
                record.RmcAccLvlID = new DbKey.AccLvlID(raw.RmcAccLvlID);
                record.RwAccLvlID = new DbKey.AccLvlID(raw.RwAccLvlID);
                record.DayMinutesOvertime = raw.DayMinutesOvertime;
                // This is where the raw number is cast to CMAccountingMethod.
                record.CMAccountingMethodID = (CMAccountingMethod)raw.CMAccountingMethodID;
                record.ServerBankingTemplateObjNum = raw.ServerBankingTemplateObjNum;
            }
            else
            {
                throw new DataStoreFailedException(DataStoreStatus.PartNotFound, "EMPLOYEE_CLASS", RawFileType.EMPLOYEE_CLASS);
            }
            // When a lookup returns no rows, that list stays empty; the other list and the header
            // are still filled.
            List<Elmetor.PosCore.DataStore.RawRecords.EMPLOYEE_CLASS_TOUCHSCREEN> children = ds.Find_EMPLOYEE_CLASS_TOUCHSCREEN_List_By_EmpClassID(empClassID);
            record.Touchscreens = new List<DbEmployeeClassTouchscreen>();
            foreach (Elmetor.PosCore.DataStore.RawRecords.EMPLOYEE_CLASS_TOUCHSCREEN item in children)
            {
                DbEmployeeClassTouchscreen child = new DbEmployeeClassTouchscreen();
                record.Touchscreens.Add(child);
                child.EmpClassTouchscrnID = new DbKey.EmpClassTouchscrnID(item.EmpClassTouchscrnID);
                child.HierStrucID = new DbKey.HierStrucID(item.HierStrucID);
                child.EmpClassID = new DbKey.EmpClassID(item.EmpClassID);
                child.DeviceType = item.DeviceType;
                child.DfltTouchscreen = item.DfltTouchscreen;
            }
            // The second lookup is independent of the first, so touchscreens and operators for one
            // class are loaded in two separate client calls.
            List<Elmetor.PosCore.DataStore.RawRecords.EMPLOYEE_CLASS_OPERATOR> operatorChildren = ds.Find_EMPLOYEE_CLASS_OPERATOR_List_By_EmpClassID(empClassID);
            record.Operators = new List<DbEmployeeClassOperator>();
            foreach (Elmetor.PosCore.DataStore.RawRecords.EMPLOYEE_CLASS_OPERATOR operatorItem in operatorChildren)
            {
                DbEmployeeClassOperator operatorRecord = new DbEmployeeClassOperator();
                record.Operators.Add(operatorRecord);
                operatorRecord.EmployeeClassOperatorID = new DbKey.EmployeeClassOperatorID(operatorItem.EmployeeClassOperatorID);
                operatorRecord.EmpClassID = new DbKey.EmpClassID(operatorItem.EmpClassID);
                operatorRecord.HierStrucID = new DbKey.HierStrucID(operatorItem.HierStrucID);
                // Each operator gets a fresh Bits from its own row, so operators in one class
                // never share flag state.
                operatorRecord.OptionBits = new Bits(operatorItem.OptionBits);
            }
            return record;
        }
    }
}
