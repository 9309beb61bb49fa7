/*
 * Holds a growable list of discount specifications, created empty with each instance.
 */
using System.Collections.Generic;

namespace Elmetor.PosCore.DiscountEngine
{
    public class DEResults
    {
        public List<DEDiscountSpecification> Discount =
            new List<DEDiscountSpecification>();
    }	
}
