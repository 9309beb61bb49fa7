/*
 * Status of an assembly check, from None (0) up to Checked (3).
 */
namespace Elmetor.PosCore.Common.Classes
{
    public enum AssemblyStatus
    {
        None,
        NotFound,
        NotAssembly,
        Checked
    }
}
