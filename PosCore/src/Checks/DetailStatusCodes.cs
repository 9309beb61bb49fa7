using System;

namespace Elmetor.PosCore.Checks
{
    /// <summary>Employee key value that means "no employee" (keys are zero when unset).</summary>
    public static class EEmployee
    {
        public const Int64 NONE = 0;
    }

    /// <summary>Void reason id that means "not voided by reason" (ids are zero when unset).</summary>
    public static class EVoid
    {
        public const Int32 NONE = 0;
    }

    /// <summary>
    /// Tender media status codes held in StatusExtraValue. The detail already uses 0 payment, 1 loan,
    /// 2 pickup, 5 change and 6 service total; refunded takes the next free code.
    /// </summary>
    public static class TenderMediaActions
    {
        public const Int32 Refunded = 3;
    }
}
