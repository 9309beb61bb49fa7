/*
 * A discount algorithm with no behaviour of its own: initialization and Run do nothing, and
 * CheckIfValid always reports Ok, so validity never blocks it.
 */
using Elmetor.PosCore.DataStore;

namespace Elmetor.PosCore.DiscountEngine
{
    public class DEManualDiscount : DEDiscountAlgorithm
    {
        public override void Initialize(DataStoreClient ds)
        {
        }

        public override void PostInitialize()
        {
        }

        public override DiscountUsability CheckIfValid()
        {
            return DiscountUsability.Ok;
        }

        public override void Run(DERunType runType)
        {
        }
    }	
}
