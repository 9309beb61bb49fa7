namespace Elmetor.PosCore.Extensibility.DataStore
{
    /// <summary>
    /// None of these Values are used in Extensibility add-ons or custom reports.
    /// </summary>
    /// 
    public enum MemberOfCondiments
    {
        /// <summary>
        /// Single bit 0x1, the only value defined.
        /// </summary>
        Member1 = 0x00000001 
    }
}
