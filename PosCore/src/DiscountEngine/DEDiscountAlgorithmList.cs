/*
 * Groups discount algorithms that share one priority for DEDiscountHierarchy. The hierarchy fills
 * CommonDiscountList and sets Priority and IsSalesPrice, while the other lists and MaxDiscounted
 * start empty or zero here.
 */
using System.Collections.Generic;

namespace Elmetor.PosCore.DiscountEngine
{
    public class DEDiscountAlgorithmList
    {
        public bool IsSalesPrice;
        public int Priority;
        public decimal MaxDiscounted;
        public List<DEDiscountAlgorithm> OptimalPath;
        public List<DEDiscountAlgorithm> CommonDiscountList;
        public List<DEDiscountAlgorithm> IndependantDiscountList;

        public DEDiscountAlgorithmList()
        {
            IsSalesPrice = false;
            Priority = 0;
            MaxDiscounted = 0;
            OptimalPath = new List<DEDiscountAlgorithm>();
            CommonDiscountList = new List<DEDiscountAlgorithm>();
            IndependantDiscountList = new List<DEDiscountAlgorithm>();
        }
    }
}
