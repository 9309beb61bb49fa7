using Elmetor.PosCore.Common;
using Elmetor.PosCore.DataStore.DbRecords;
using Elmetor.PosCore.DataStore;

namespace Elmetor.PosCore.DiscountEngine
{
	/// <summary>
	/// A discount definition plus the award values actually used. These may differ from the stored
	/// amount and percentage after repricing.
	/// </summary>
	public class DEDscDef
	{
		/// <summary>
		/// Due to tax group's residue, the discount amount may not match the db when the checks are re-priced
		/// </summary>
		internal decimal AwardAmount = 0.0M;

		/// <summary>
		/// Due to tax group's residue, the discount amount may not match the db when the checks are re-priced
		/// </summary>
		internal decimal AwardPercentage = 0.0M;

		internal bool IsOverride = false;

		public DbDiscount def =		new DbDiscount();
        
		public DEDscRunTimeData RunTimeData = new DEDscRunTimeData();

		internal DEDscDef(DbDiscount inDef)
        {
			def = inDef;
            // Copied once at construction. Later changes to inDef do not update them.
            AwardAmount = inDef.Amount;
            AwardPercentage = inDef.Percentage;
        }
    }	
}
