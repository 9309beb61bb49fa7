using System;

namespace Elmetor.PosCore.DataStore.DbRecords
{
	/// <summary>
	/// This is a generated file.  Do not edit.
	/// </summary>
	public class DbPrinter : DbRecordBase	// Translated from PRINTER
	{
		#region Fields
		public DbKey.PrinterID		PrinterID;
		public DbKey.HierStrucID	HierStrucID;
		public int					ObjectNumber;
		public DbStringEntry		Name;
		public string				ConnectionString;
		public string				ConfigurationString;
		public DbKey.ServiceID		ServiceID;
		public short				LineFeedsPerFormFeed;
		public Bits					OptionBits = new Bits(6);
		public Bits					LocalOptionBits = new Bits(1);
		public DbKey.KdsClientID	KdsClientID;
		public short				TrailingLinefeeds;
		public DbService			Service = new DbService();
		public DbServiceHost		ServiceHost = new DbServiceHost();
		#endregion

		/// <summary>
		/// Load the file specified
		/// </summary>
		public static void ReloadFile(DataStoreClient ds)
		{
			ds.ReloadFile("PRINTER");
		}

		#region Calculated Fields
		/// <summary>
		/// Is the Quebec SRM option configured and enabled?
		/// </summary>
		public bool QuebecSrmConfiguredAndEnabled
		{
			get
			{
				return this.QuebecSRM && !this.QuebecSRMDisabled;
			}
		}

		/// <summary>
		/// True if a slip printer	
		/// </summary>
		public Boolean IsSlipPrinter
		{
			get
			{
				return !String.IsNullOrEmpty(this.ConnectionString) && this.ConnectionString.Contains("Slip");
			}
		}

		/// <summary>
		/// True if a Bluetooth printer
		/// </summary>
		public Boolean IsBlueToothPrinter
		{
			get
			{
				return !String.IsNullOrEmpty(this.ConnectionString) && this.ConnectionString.Contains("Bluetooth");
			}
		}

		/// <summary>
		/// Bit 1.
		/// </summary>
		public bool MultiLanguageCard
		{
			get
			{
				return OptionBits.CheckBit(1);
			}
		}

		/// <summary>
		/// Bit 2.
		/// </summary>
		public bool Thermal
		{
			get
			{
				return OptionBits.CheckBit(2);
			}
		}

		/// <summary>
		/// Bit 3.
		/// </summary>
		public bool QuebecSRM
		{
			get
			{
				return OptionBits.CheckBit(3);
			}
		}

		/// <summary>
		/// Bit 4.
		/// </summary>
		public bool LowResolution
		{
			get
			{
				return OptionBits.CheckBit(4);
			}
		}

		/// <summary>
		/// Bit 5.
		/// </summary>
		public bool EnableLogo
		{
			get
			{
				return OptionBits.CheckBit(5);
			}
		}

		/// <summary>
		/// Bit 6.
		/// </summary>
		public bool IsDestination
		{
			get
			{
				return OptionBits.CheckBit(6);
			}
		}

		/// <summary>
		/// Bit 1.
		/// </summary>
		public bool QuebecSRMDisabled
		{
			get
			{
				return LocalOptionBits.CheckBit(1);
			}
			set
			{
				if(value == true)
				{
				   this.LocalOptionBits.SetBit(1);
				}
				else
				{
				   this.LocalOptionBits.ResetBit(1);
				}
			}
		}

		#endregion Calculated Fields

		/// <summary>
		/// Does the command ReferencesFile specified apply to this DbRecord?
		/// </summary>
		/// <param name="args"></param>
		public static bool ReferencesFile(string args)
		{
			if (args.ToUpper() == "PRINTER")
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

		#region IDbRecordBase Members

		/// <summary>
		/// Get Object Number
		/// </summary>
		/// <returns></returns>
		public override int GetObjectNumber()
		{
			return ObjectNumber;
		}

		/// <summary>
		/// Supports Object Number
		/// </summary>
		/// <returns></returns>
		public override bool SupportsObjectNumber()
		{
			return true;
		}

		/// <summary>
		/// Get Name
		/// </summary>
		/// <returns></returns>
		public override DbStringEntry GetName()
		{
			return Name;
		}

		/// <summary>
		/// Supports Name
		/// </summary>
		/// <returns></returns>
		public override bool SupportsName()
		{
			return true;
		}
		#endregion IDbRecordBase Members

		/// <summary>
		/// Load an instance of the Engine DbPrinter class from a legacy object.
		/// </summary>
		/// <param name="ds"></param>
		/// <param name="printerID">pass in DataStore.NoObjectInstance if it is unknown</param>
		/// <param name="source"></param>
		/// <returns>A DbPrinter object</returns>
		internal static DbPrinter Create(DataStoreClient ds, int printerID, Object source)
		{
			DbPrinter me = new DbPrinter();
			if (source is RawRecords.PRINTER)
			{
				RawRecords.PRINTER raw = (RawRecords.PRINTER)source;
				me.PrinterID = new DbKey.PrinterID(raw.PrinterID);
				me.HierStrucID = new DbKey.HierStrucID(raw.HierStrucID);
				me.ObjectNumber = raw.ObjectNumber;
				me.Name.Initialize(ds, raw.NameID);
				me.ConnectionString = raw.ConnectionString;
				me.ConfigurationString = raw.ConfigurationString;
				me.ServiceID = new DbKey.ServiceID(raw.ServiceID);
				me.LineFeedsPerFormFeed = raw.LineFeedsPerFormFeed;
				me.OptionBits = new Bits(raw.OptionBits);
				me.LocalOptionBits = new Bits(raw.LocalOptionBits);
				me.KdsClientID = new DbKey.KdsClientID(raw.KdsClientID);
				me.TrailingLinefeeds = raw.TrailingLinefeeds;
			}
			else
			{
				throw new Elmetor.PosCore.DataStore.DataStoreFailedException(Elmetor.PosCore.DataStore.DataStoreStatus.PartNotFound, "PRINTER", Elmetor.PosCore.DataStore.RawFileType.PRINTER);
			}
			RawRecords.SERVICE ServiceRaw = ds.Find_SERVICE_By_ServiceID((int)me.ServiceID);
			if (ServiceRaw != null)
			{
				me.Service.ServiceID = new DbKey.ServiceID(ServiceRaw.ServiceID);
				me.Service.HierStrucID = new DbKey.HierStrucID(ServiceRaw.HierStrucID);
				me.Service.ServiceHostID = new DbKey.ServiceHostID(ServiceRaw.ServiceHostID);
				me.Service.Protocol = ServiceRaw.Protocol;
				me.Service.Port = ServiceRaw.Port;
				me.Service.URL = ServiceRaw.URL;
				me.Service.ServiceType = ServiceRaw.ServiceType;
				me.Service.Description = ServiceRaw.Description;
				me.Service.SecAuthCurrentKeyID = ServiceRaw.SecAuthCurrentKeyID;
				me.Service.SecAuthOldKeyID = ServiceRaw.SecAuthOldKeyID;
				me.Service.ClearTotalsTime = ServiceRaw.ClearTotalsTime;
				me.Service.DbUpdateFrequency = ServiceRaw.DbUpdateFrequency;
			}
			RawRecords.SERVICE_HOST ServiceHostRaw = ds.Find_SERVICE_HOST_By_ServiceHostID((int)me.Service.ServiceHostID);
			if (ServiceHostRaw != null)
			{
				me.ServiceHost.ServiceHostID = new DbKey.ServiceHostID(ServiceHostRaw.ServiceHostID);
				me.ServiceHost.HierStrucID = new DbKey.HierStrucID(ServiceHostRaw.HierStrucID);
				me.ServiceHost.Name.Initialize(ds, ServiceHostRaw.NameID);
				me.ServiceHost.ServiceType = ServiceHostRaw.ServiceType;
				me.ServiceHost.IsConnectionless = ServiceHostRaw.IsConnectionless;
				me.ServiceHost.DefaultGateway = ServiceHostRaw.DefaultGateway;
				me.ServiceHost.NetMask = ServiceHostRaw.NetMask;
				me.ServiceHost.HostName = ServiceHostRaw.HostName;
				me.ServiceHost.OptionBits = new Bits(ServiceHostRaw.OptionBits);
				me.ServiceHost.SimphonyPlatform = ServiceHostRaw.SimphonyPlatform;
				me.ServiceHost.Version = ServiceHostRaw.Version;
				me.ServiceHost.SecRecAuthKeyId = new DbKey.SecRecAuthKeyID(ServiceHostRaw.SecRecAuthKeyId);
			}
			return me;
		}
	}
}
