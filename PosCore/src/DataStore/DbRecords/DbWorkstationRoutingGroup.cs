using System;

namespace Elmetor.PosCore.DataStore.DbRecords
{
	/// <summary>
	/// This is a generated file.  Do not edit.
	/// </summary>
	public class DbWorkstationRoutingGroup : DbRecordBase	// Translated from WORKSTATION_ROUTING_GROUP
	{
		#region Fields
		public DbKey.WkstnRoutingGroupID	WkstnRoutingGroupID;
		public DbKey.WorkstationID			WorkstationID;
		public DbKey.HierStrucID			HierStrucID;
		public int							RoutingGroupObjNum;
		public string						OrderDeviceBitMask;
		#endregion

		/// <summary>
		/// Load the file specified
		/// </summary>
		public static void ReloadFile(DataStoreClient ds)
		{
			ds.ReloadFile("WORKSTATION_ROUTING_GROUP");
		}

		/// <summary>
		/// Does the command ReferencesFile specified apply to this DbRecord?
		/// </summary>
		/// <param name="args"></param>
		public static bool ReferencesFile(string args)
		{
			if (args.ToUpper() == "WORKSTATION_ROUTING_GROUP")
			{
				return true;
			}
			return false;
		}

		/// <summary>
		/// Load an instance of the Engine DbWorkstationRoutingGroup class from a legacy object.
		/// </summary>
		/// <param name="ds"></param>
		/// <param name="wkstnRoutingGroupID">pass in DataStore.NoObjectInstance if it is unknown</param>
		/// <param name="source"></param>
		/// <returns>A DbWorkstationRoutingGroup object</returns>
		internal static DbWorkstationRoutingGroup Create(DataStoreClient ds, int wkstnRoutingGroupID, Object source)
		{
			DbWorkstationRoutingGroup me = new DbWorkstationRoutingGroup();
			if (source is RawRecords.WORKSTATION_ROUTING_GROUP)
			{
				RawRecords.WORKSTATION_ROUTING_GROUP raw = (RawRecords.WORKSTATION_ROUTING_GROUP)source;
				me.WkstnRoutingGroupID = new DbKey.WkstnRoutingGroupID(raw.WkstnRoutingGroupID);
				me.WorkstationID = new DbKey.WorkstationID(raw.WorkstationID);
				me.HierStrucID = new DbKey.HierStrucID(raw.HierStrucID);
				me.RoutingGroupObjNum = raw.RoutingGroupObjNum;
				me.OrderDeviceBitMask = raw.OrderDeviceBitMask;
			}
			else
			{
				throw new Elmetor.PosCore.DataStore.DataStoreFailedException(Elmetor.PosCore.DataStore.DataStoreStatus.PartNotFound, "WORKSTATION_ROUTING_GROUP", Elmetor.PosCore.DataStore.RawFileType.WORKSTATION_ROUTING_GROUP);
			}
			return me;
		}
	}
}
