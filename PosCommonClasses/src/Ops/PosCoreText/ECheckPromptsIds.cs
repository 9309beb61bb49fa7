namespace Elmetor.Ops.PosCoreText
{
    /// <summary>
    /// IDs of the CheckPrompts Text section.
    /// </summary>
    public enum ECheckPromptsIds
    {
        /// <summary>
        /// Zero, which is also the default.
        /// </summary>
        CreditAuthorization,
        CREDIT_TENDERED,
    }
}
