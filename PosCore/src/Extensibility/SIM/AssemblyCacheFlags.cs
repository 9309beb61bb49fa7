/*
 * Named numeric constants for assembly cache work. Of these three enums, only AssemblyCacheFlags
 * is marked [Flags] for bitwise combination.
 */
using System;

namespace Elmetor.PosCore.Extensibility.SIM
{
    [Flags]
    internal enum AssemblyCacheFlags
    {
        GAC = 2,
    }

    public enum AssemblyCommitFlags
    {
        Default = 1,
        Force = 2,
    }

    internal enum CreateAssemblyNameObjectFlags
    {
        CANOF_DEFAULT = 0,
        CANOF_PARSE_DISPLAY_NAME = 1
    }
}
