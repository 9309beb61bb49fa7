/*
 * Links a detail to a sales total, which starts at zero.
 */
namespace Elmetor.PosCore.DiscountEngine
{
    public class DESubMenuItemSpecification
    {
        public int DetailLink;
        public decimal SalesTotal = 0.0M;
    }	
}
