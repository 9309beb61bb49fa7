namespace Elmetor.PosCore.DataStore.DbRecords
{
	/// <summary>
	/// Record built from one CASHIER row; Create is its only loader and fills every field from that
	/// row.
	/// </summary>
	public class DbCashier : DbRecordBase	// Translated from CASHIER
	{
		#region Fields
		public DbKey.CashierID		CashierID;
		public DbKey.HierStrucID	HierStrucID;
		public int					ObjectNumber;
		public DbStringEntry		Name;
		public DbKey.TrkGrpID		TrkGrpID;
		public int					ShiftNumber;
		#endregion

		/// <summary>
		/// Load the file specified
		/// </summary>
		public static void ReloadFile(DataStoreClient ds)
		{
			ds.ReloadFile("CASHIER");
		}

		/// <summary>
		/// Does the command ReferencesFile specified apply to this DbRecord?
		/// </summary>
		/// <param name="args"></param>
		public static bool ReferencesFile(string args)
		{
			// Case-insensitive match, so "cashier" also triggers a reload; a null argument throws.
			if (args.ToUpper() == "CASHIER")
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
			// ObjectNumber and Name are exposed through the base-class accessors, so both Supports
			// methods return true.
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
		/// Load an instance of the Engine DbCashier class from a legacy object.
		/// </summary>
		/// <param name="ds"></param>
		/// <param name="cashierID">pass in DataStore.NoObjectInstance if it is unknown</param>
		/// <param name="source"></param>
		/// <returns>A DbCashier object</returns>
		internal static DbCashier Create(DataStoreClient ds, int cashierID, object source)
		{
			DbCashier me = new DbCashier();
			// Any other source type, including null, is rejected with PartNotFound instead of
			// returning a half-filled record.
			if (source is RawRecords.CASHIER)
			{
				RawRecords.CASHIER raw = (RawRecords.CASHIER)source;
				me.CashierID = new DbKey.CashierID(raw.CashierID);
				me.HierStrucID = new DbKey.HierStrucID(raw.HierStrucID);
				me.ObjectNumber = raw.ObjectNumber;
				// Name is resolved through the data store from NameID rather than copied as text.
				me.Name.Initialize(ds, raw.NameID);
				me.TrkGrpID = new DbKey.TrkGrpID(raw.TrkGrpID);
				me.ShiftNumber = raw.ShiftNumber;
			}
			else
			{
				throw new Elmetor.PosCore.DataStore.DataStoreFailedException(Elmetor.PosCore.DataStore.DataStoreStatus.PartNotFound, "CASHIER", Elmetor.PosCore.DataStore.RawFileType.CASHIER);
			}
			// The cashierID argument is not used; the identity comes from the raw row.
			return me;
		}
	}
}
