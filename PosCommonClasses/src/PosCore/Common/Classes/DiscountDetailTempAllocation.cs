/*
 * Struct wrapping a single settable byte array named Itemizers.
 */
namespace Elmetor.PosCore.Common.Classes
{
    public struct DiscountDetailTempAllocation
    {
        public byte[] Itemizers { get; set; }
    }
}
