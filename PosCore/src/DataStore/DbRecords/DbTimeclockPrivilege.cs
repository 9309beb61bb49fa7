using Elmetor.PosCore.Common.Classes;
using Elmetor.EGateway.Constants;

namespace Elmetor.PosCore.DataStore.DbRecords
{
	/// <summary>
	/// Reads clock-in and labor privileges from an option-bit string.
	/// </summary>
	public class DbTimeclockPrivilege
	{
		private string Options;

		/// <summary>
		/// Options stays null, and every check then reads whatever OptionBitUtils returns for a
		/// null string.
		/// </summary>
		public DbTimeclockPrivilege() { } // The null object :-)
		public DbTimeclockPrivilege(ref string optionBits)
		{
			// Keeps the value passed in; reassigning the caller's string later does not update
			// this object.
			this.Options = optionBits;
		}

		/// <summary>
		/// Privilege enum values start at 1 and bit positions start at 0, so the value is reduced
		/// by one before checking.
		/// </summary>
		public bool Check(MyLaborPrivileges privilege) { return OptionBitUtils.CheckOptionBit(this.Options, (int)privilege - 1); }

		public bool AuthClockInOutOutsideSchedule { get { return // If clock-in/out while off schedule requires manager authorization
				this.Check(MyLaborPrivileges.AUTH_CLOCK_IN_OUT_OUTSIDE_SCHEDULE); } }
		public bool AuthClockOutWithOpenChecks { get { return // If clock-out with open checks requires manager authorization
				this.Check(MyLaborPrivileges.AUTH_CLOCK_OUT_WITH_OPEN_CHECKS); } }
		public bool AuthClockOutWithOpenTills { get { return // If clock-out with open cash tills requires manager authorization
				this.Check(MyLaborPrivileges.AUTH_CLOCK_OUT_WITH_OPEN_TILLS); } }
		public bool AuthIdAssignment { get { return // If Employee ID Assignment requires manager authorization
				this.Check(MyLaborPrivileges.AUTH_ID_ASSIGNMENT); } }
		public bool AuthorizeClockIns { get { return // If clock-ins requires manager authorization
				this.Check(MyLaborPrivileges.AUTHORIZE_CLOCK_INS); } }
		public bool ClockInOutOutsideSchedule { get { return // Clock In/Out if outside schedule
				this.Check(MyLaborPrivileges.CLOCK_IN_OUT_OUTSIDE_SCHEDULE); } }
		public bool ClockOutWithOpenChecks { get { return // Clock Out with Open Checks
				this.Check(MyLaborPrivileges.CLOCK_OUT_WITH_OPEN_CHECKS); } }
		public bool ClockOutWithOpenTills { get { return // Clock Out with Open Cash Tills
				this.Check(MyLaborPrivileges.CLOCK_OUT_WITH_OPEN_TILLS); } }
		public bool OverrideClockInOutGrace { get { return // Configured Clock In/Out Grace Minutes Do Not Apply
				this.Check(MyLaborPrivileges.OVERRIDE_CLOCK_IN_OUT_GRACE); } }
		public bool OverrideScheduledJobs { get { return // Overrides Primary Job Code
				this.Check(MyLaborPrivileges.OVERRIDE_SCHEDULED_JOBS); } }
		public bool PerformClockIn { get { return // Perform Clock Ins
				this.Check(MyLaborPrivileges.PERFORM_CLOCK_IN); } }
		public bool ReprintTimeCard { get { return // Reprint Time Card
				this.Check(MyLaborPrivileges.REPRINT_TIME_CARD); } }
	}
}
