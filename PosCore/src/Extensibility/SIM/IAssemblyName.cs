/*
 * COM interop declaration of an assembly name object, used to set and read properties, render
 * display names, and compare or clone names. Calls bind by declaration order, so the Reserved slot
 * keeps the later methods aligned. Every method returns an HRESULT as an int through PreserveSig
 * instead of throwing.
 */
using System;
using System.Runtime.InteropServices;
using System.Text;

namespace Elmetor.PosCore.Extensibility.SIM
{
    [ComImport]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    [Guid("CD193BC0-B4BC-11d2-9833-00C04FC31D2E")]
    internal interface IAssemblyName
    {
        [PreserveSig]
        int SetProperty(
            /* [in] */ int PropertyId,
            /* [in] */ IntPtr pvProperty,
            /* [in] */ int cbProperty);

        [PreserveSig]
        int GetProperty(
            /* [in] */ int PropertyId,
            /* [out] */ IntPtr pvProperty,
            /* [in, out] */ ref int pcbProperty);

        [PreserveSig]
        int Finalize();

        /// <summary>
        /// pccDisplayName is in/out and carries a character count both ways alongside the
        /// StringBuilder buffer. displayFlags takes AssemblyNameDisplayFlags values as an int.
        /// </summary>
        [PreserveSig]
        int GetDisplayName(
            /* [out] */ System.Text.StringBuilder pDisplayName,
            /* [in, out] */ ref int pccDisplayName,
            /* [in] */ int displayFlags);

        [PreserveSig]
        int Reserved(   ref Guid guid,
                        [In] Object obj1,
                        [In] Object obj2,
                        [In] String string1,
                        [In] Int64 llFlags,
                        [In] IntPtr pvReserved,
                        [In] int cbReserved,
                        [Out] out IntPtr ppv);

        [PreserveSig]
        int GetName(
            /* [in][out] */ ref int pccBuffer,
            /* [out] [size_is][size_is] LPWSTR */ System.Text.StringBuilder pwzName);

        /// <summary>
        /// The version comes back split into two out ints, a high half and a low half.
        /// </summary>
        [PreserveSig]
        int GetVersion(
            /* [out] LPDWORD pwVersionHi */ out int versionHi,
            /* [out] LPDWORD pwVersionLow */ out int versionLow);

        [PreserveSig]
        int IsEqual(
            /* [in] */ IAssemblyName pAsmName,
            /* [in] */ int cmpFlags);

        [PreserveSig]
        int Clone(
             out IAssemblyName pAsmName);
    }
}
