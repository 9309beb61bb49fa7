/*
 * Holds one id, TenderRefund, which is 0 and therefore also this type's default value.
 */
namespace Elmetor.Ops.OpsText
{ 
    public enum ETenderMediaTagsIds
    {
        TenderRefund,
    }
}
