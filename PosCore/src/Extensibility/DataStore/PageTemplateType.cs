namespace Elmetor.PosCore.Extensibility.DataStore
{
    /// <summary>
    /// None of these Values are used in Extensibility add-ons or custom reports.
    /// </summary>
    /// 
    public enum PageTemplateType
    {
        /// <summary>
        /// Values start at 1, so 0 matches neither type.
        /// </summary>
        Database = 1,
        Internal = 2
    };
}
