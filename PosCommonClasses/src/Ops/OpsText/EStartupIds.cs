/*
 * Fifteen ids numbered 0 to 14 by declaration order, from ExtDataStore to InitOperations; the enum
 * itself enforces no order among them.
 */
namespace Elmetor.Ops.OpsText
{
    public enum EStartupIds
    {
        ExtDataStore,
        InitComms,
        InitDataStore,
        InitCashMng,
        InitPayment,
        InitExt,
        InitCheckInfo,
        InitDiningTable,
        CheckDbVers,
        ReadingResources,
        LoadingPlatformRes,
        InitDvc,
        InitCheckData,
        InitPosting,
        InitOperations
    }
}
