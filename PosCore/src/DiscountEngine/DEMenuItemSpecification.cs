/*
 * Pairs a menu item detail with totals: OriginalTotal is the detail's Total copied at
 * construction, SalesCountIndex starts at zero and DiscountTotal keeps its default of zero.
 */
using Elmetor.PosCore.DataStore.DbRecords;

namespace Elmetor.PosCore.DiscountEngine
{
    public class DEMenuItemSpecification
    {
        internal DbMenuItemDetail MenuItemDetail;
        public int SalesCountIndex;           // Item's associated checktotal slot
        public decimal OriginalTotal;
        public decimal DiscountTotal;

        public DEMenuItemSpecification(DbMenuItemDetail miDtl)
        {
            this.MenuItemDetail = miDtl;
            this.OriginalTotal = miDtl.Total;
            this.SalesCountIndex = 0;
        }
    }	
}
