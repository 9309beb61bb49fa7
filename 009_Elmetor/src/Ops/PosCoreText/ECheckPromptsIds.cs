namespace Elmetor.Ops.PosCoreText
{
    /// <summary>
    /// IDs of the CheckPrompts Text section.
    /// </summary>
    public enum ECheckPromptsIds
    {
        /// <summary>
        /// A single-member enum: its only value is zero, which is also the default.
        /// </summary>
        CreditAuthorization
    }
}
