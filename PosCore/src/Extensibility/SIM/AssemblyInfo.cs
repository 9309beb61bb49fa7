using System;
using System.Runtime.InteropServices;

namespace Elmetor.PosCore.Extensibility.SIM
{
    /// <summary>
    /// ASSEMBLY_INFO as filled by IAssemblyCache.QueryAssemblyInfo.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode)]
    internal struct AssemblyInfo
    {
        public int cbAssemblyInfo;
        public int assemblyFlags;
        public long assemblySizeInKB;
        [MarshalAs(UnmanagedType.LPWStr)]
        public string currentAssemblyPath;
        public int cchBuf;
    }
}
