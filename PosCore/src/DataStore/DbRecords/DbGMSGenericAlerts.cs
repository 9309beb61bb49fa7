/*
 * Maps two alert tables, GMS_SERVICE_ALERT and GMS_CHECK_ALERT, into DbTMSServiceAlert and
 * DbTMSCheckAlert records of the same shape. Each record has a typed key, a hierarchy key, an
 * object number, a name entry, an alert time and a colour. Each class matches only its own table
 * name in ReferencesFile. Its Create throws DataStoreFailedException when the source is not that
 * table's row type and takes an Int64 ID.
 */
using System;
using Elmetor.PosCore.DataStore.RawRecords; 


namespace Elmetor.PosCore.DataStore.DbRecords
{
	public class DbTMSServiceAlert:DbRecordBase
    {
		public DbKey.ServiceAlertID ServiceAlertID;
		public DbKey.HierStrucID HierStrucID;
		public Int32 ObjectNumber;
		public DbStringEntry Name;
		/// <summary>
		/// AlertTime is an Int16 and AlertColor an Int32, both copied unchanged from the row with
		/// no unit or format conversion.
		/// </summary>
		public Int16 AlertTime;
		public Int32 AlertColor;

		public static bool ReferencesFile (String args)
        {
			// The argument is upper-cased before comparing, so table names match
			// case-insensitively.
			if (args.ToUpper () == "GMS_SERVICE_ALERT") return true;
			return false;
		}

		public override Int32 GetObjectNumber()
        {
			return this.ObjectNumber;
		}
		
		public override bool SupportsObjectNumber()
        {
			return true;
		}
        
		public override DbStringEntry GetName ()
        {
			return this.Name;
		}

		public override bool SupportsName ()
        {
			return true;
		}

		internal static DbTMSServiceAlert Create (DataStoreClient ds, Int64 serviceAlertID, object source)
        {
			DbTMSServiceAlert record = new DbTMSServiceAlert ();

			if (source is GMS_SERVICE_ALERT)
			{
				GMS_SERVICE_ALERT _tempSource = (GMS_SERVICE_ALERT)source;
				
				record.ServiceAlertID =  new DbKey.ServiceAlertID(_tempSource.ServiceAlertID);
				record.HierStrucID =  new DbKey.HierStrucID(_tempSource.HierStrucID);
				record.ObjectNumber =  _tempSource.ObjectNumber;
				// Name is initialized in place from NameID through ds, the one use of the client
				// in this factory.
				record.Name.Initialize(ds, _tempSource.NameID);
				record.AlertTime =  _tempSource.AlertTime;
				record.AlertColor =  _tempSource.AlertColor;
				
				
			}
            else
            {
				throw new DataStoreFailedException (DataStoreStatus.PartNotFound, "GMS_SERVICE_ALERT", RawFileType.GMS_SERVICE_ALERT);
			}
			
			return record;
		}

	}
	
	public class DbTMSCheckAlert:DbRecordBase
    {
		/// <summary>
		/// Same layout as DbTMSServiceAlert, but keyed by CheckAlertID and read from
		/// GMS_CHECK_ALERT rows.
		/// </summary>
		public DbKey.CheckAlertID CheckAlertID;
		public DbKey.HierStrucID HierStrucID;
		public Int32 ObjectNumber;
		public DbStringEntry Name;
		public Int16 AlertTime;
		public Int32 AlertColor;

		public static bool ReferencesFile (String args)
        {
			if (args.ToUpper () == "GMS_CHECK_ALERT") return true;
			return false;
		}

		public override Int32 GetObjectNumber()
        {
			return this.ObjectNumber;
		}
		
		public override bool SupportsObjectNumber()
        {
			return true;
		}
        
		public override DbStringEntry GetName ()
        {
			return this.Name;
		}

		public override bool SupportsName ()
        {
			return true;
		}

		internal static DbTMSCheckAlert Create (DataStoreClient ds, Int64 checkAlertID, object source)
        {
			DbTMSCheckAlert record = new DbTMSCheckAlert ();

			if (source is GMS_CHECK_ALERT)
			{
				GMS_CHECK_ALERT _tempSource = (GMS_CHECK_ALERT)source;
				
				record.CheckAlertID =  new DbKey.CheckAlertID(_tempSource.CheckAlertID);
				record.HierStrucID =  new DbKey.HierStrucID(_tempSource.HierStrucID);
				record.ObjectNumber =  _tempSource.ObjectNumber;
				record.Name.Initialize(ds, _tempSource.NameID);
				record.AlertTime =  _tempSource.AlertTime;
				record.AlertColor =  _tempSource.AlertColor;
				
				
			}
            else
            {
				throw new DataStoreFailedException (DataStoreStatus.PartNotFound, "GMS_CHECK_ALERT", RawFileType.GMS_CHECK_ALERT);
			}
			
			return record;
		}
	}
}
