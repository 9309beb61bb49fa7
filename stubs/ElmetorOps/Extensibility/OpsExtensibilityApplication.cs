// Stand-in for the POS workstation's extension application base: it reaches the workstation's OpsContext, which the
// host hands to the extension among its execution context's objects under the key "OpsContext".
using Elmetor.PosCore.Extensibility;

namespace Elmetor.Ops.Extensibility
{
    public abstract class OpsExtensibilityApplication : ExtensibilityAssemblyBase
    {
        public const string OpsContextKey = "OpsContext";

        protected OpsExtensibilityApplication(IExecutionContext context) : base(context)
        {
        }

        public OpsContext OpsContext
        {
            get { return Environment.Objects[OpsContextKey] as OpsContext; }
        }
    }
}
