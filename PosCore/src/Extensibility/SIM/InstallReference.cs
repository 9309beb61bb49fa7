using System;
using System.Runtime.InteropServices;

namespace Elmetor.PosCore.Extensibility.SIM
{
    /// <summary>
    /// FUSION_INSTALL_REFERENCE: passed by pointer to IAssemblyCache, so it is a class.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode)]
    internal class InstallReference
    {
        public int cbSize = Marshal.SizeOf(typeof(InstallReference));
        public int flags;
        public Guid guidScheme;
        public string identifier;
        public string description;
    }
}
