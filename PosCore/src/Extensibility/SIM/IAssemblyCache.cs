/*
 * COM interop declaration of the assembly cache interface, used to install, query and uninstall
 * assemblies. The interface derives from IUnknown, so calls bind by slot order. The methods must
 * therefore stay in exactly this order, including both Reserved placeholders. Every method is
 * PreserveSig, so a failure comes back as an HRESULT int rather than an exception, and callers
 * must check it.
 */
using System;
using System.Runtime.InteropServices;

namespace Elmetor.PosCore.Extensibility.SIM
{
    [ComImport]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    [Guid("e707dcde-d1cd-11d2-bab9-00c04f8eceae")]
    internal interface IAssemblyCache
    {
        /// <summary>
        /// disposition is an out value to read after the call, alongside the returned HRESULT.
        /// </summary>
        [PreserveSig]
        int UninstallAssembly(
            /* [in]     DWORD                          */ int flags,
            /* [in]     LPCWSTR                        */ [MarshalAs(UnmanagedType.LPWStr)] String assemblyName,
            /* [in]     LPFUSION_INSTALL_REFERENCE     */ InstallReference refData,
            /* [out]    PDWORD                         */ out AssemblyCacheUninstallDisposition disposition);

        /// <summary>
        /// assemblyInfo is passed by ref, so the caller can set fields before the call and read
        /// what comes back.
        /// </summary>
        [PreserveSig]
        int QueryAssemblyInfo(
            /* [in]     DWORD                          */ int flags,
            /* [in]     LPCWSTR                        */ [MarshalAs(UnmanagedType.LPWStr)] String assemblyName,
            /* [in/out] ASSEMBLY_INFO*                 */ ref AssemblyInfo assemblyInfo);

        [PreserveSig]
        int Reserved(
            /* [in]     DWORD                          */ int flags,
            /* [in]     IUnknown*                      */ IntPtr pvReserved,
            /* [out]    IAssemblyCacheItem**           */ out Object ppAsmItem,
            /* [in]     LPCWSTR                        */ [MarshalAs(UnmanagedType.LPWStr)] String assemblyName);

        [PreserveSig]
        int Reserved([Out] out Object ppAsmScavenger);

        [PreserveSig]
        int InstallAssembly(
            /* [in]     DWORD                          */ int flags,
            /* [in]     LPCWSTR                        */ [MarshalAs(UnmanagedType.LPWStr)] String assemblyFilePath,
            /* [in]     LPFUSION_INSTALL_REFERENCE     */ InstallReference refData);
    }
}
