namespace Elmetor.PosCore.Extensibility
{
    /// <summary>
    /// Interface for Extensibility Assembly factory class.
    /// </summary>
    public interface IExtensibilityAssemblyFactory
    {
        /// <summary>
        /// Create ExtensibilityAssemblyBase from execution context.
        /// </summary>
        /// <param name="context">Execution Context Object.</param>
        /// <returns>ExtensibilityAssemblyBase.</returns>
        ExtensibilityAssemblyBase Create(IExecutionContext context);

        /// <summary>
        /// Destroy ExtensibilityAssemblyBase.
        /// </summary>
        /// <param name="app">ExtensibilityAssemblyBase.</param>
        void Destroy(ExtensibilityAssemblyBase app);
    }
}
