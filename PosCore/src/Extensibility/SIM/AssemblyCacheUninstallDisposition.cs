/*
 * Outcome codes written to UninstallAssembly's out parameter; Unknown is zero, and the rest count
 * up from one.
 */
namespace Elmetor.PosCore.Extensibility.SIM
{
    public enum AssemblyCacheUninstallDisposition
    {
        Unknown = 0,
        Uninstalled,
        StillInUse,
        AlreadyUninstalled,
        DeletePending,
        HasInstallReference,
        ReferenceNotFound
    }
}
