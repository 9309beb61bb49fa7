using Elmetor.PosCore.Extensibility;

namespace SimphonyExtension
{
    /// <summary>
    /// The POS extension host creates an extension only through a class implementing
    /// <see cref="IExtensibilityAssemblyFactory"/> in the loaded DLL.
    /// </summary>
    public class SimphonyApplicationFactory : IExtensibilityAssemblyFactory
    {
        public ExtensibilityAssemblyBase Create(IExecutionContext context)
        {
            return new SimphonyApplication(context);
        }

        public void Destroy(ExtensibilityAssemblyBase app)
        {
            app.Destroy();
        }
    }
}
