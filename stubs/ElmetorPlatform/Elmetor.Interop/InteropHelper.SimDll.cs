// Stand-in for the native SIM DLL helper: loads a library by name (LoadLibrary on Windows, dlopen elsewhere), calls an exported function with the script's arguments marshalled to native memory (by-reference values read back) and frees it.
using System;
using System.Collections.Generic;
using System.Reflection.Emit;
using System.Runtime.InteropServices;
using Elmetor.Interop;

namespace Elmetor.EGatewayHandlerCommon
{
    public static partial class InteropHelper
    {
        private static readonly Dictionary<int, IntPtr> sSimDlls = new Dictionary<int, IntPtr>();
        private static int sNextSimDllHandle;

        private static bool IsWindows { get { return Environment.OSVersion.Platform == PlatformID.Win32NT; } }

        [DllImport("kernel32", EntryPoint = "LoadLibraryW", CharSet = CharSet.Unicode)] private static extern IntPtr LoadLibrary(string name);
        [DllImport("kernel32", EntryPoint = "GetProcAddress", CharSet = CharSet.Ansi)] private static extern IntPtr GetProcAddress(IntPtr lib, string name);
        [DllImport("kernel32", EntryPoint = "FreeLibrary")] private static extern bool FreeLibrary(IntPtr lib);
        [DllImport("libdl.so.2", EntryPoint = "dlopen")] private static extern IntPtr DlOpen(string name, int flags);
        [DllImport("libdl.so.2", EntryPoint = "dlsym")] private static extern IntPtr DlSym(IntPtr lib, string name);
        [DllImport("libdl.so.2", EntryPoint = "dlclose")] private static extern int DlClose(IntPtr lib);

        private static bool Fail(SimDllErrorCode code, string text, ref SimDllErrorCode errorCode, ref string errorText)
        {
            errorCode = code;
            errorText = text;
            return false;
        }

        public static bool LoadSIMDll(SIM_DllIdentifier paramsOut, ref SIM_DllIdentifier paramsIn, ref SimDllErrorCode errorCode, ref string errorText)
        {
            if (String.IsNullOrEmpty(paramsOut.DllName)) return Fail(SimDllErrorCode.ERR_DLL_NAME, "no DLL name", ref errorCode, ref errorText);
            IntPtr lib = IsWindows ? LoadLibrary(paramsOut.DllName) : DlOpen(paramsOut.DllName, 2 /* RTLD_NOW */);
            if (lib == IntPtr.Zero) return Fail(SimDllErrorCode.ERR_DLL_LOAD_FAILURE, "unable to load " + paramsOut.DllName, ref errorCode, ref errorText);
            lock (sSimDlls)
            {
                int handle = ++sNextSimDllHandle;
                sSimDlls[handle] = lib;
                paramsIn = new SIM_DllIdentifier { DllHandle = handle, DllName = paramsOut.DllName };
            }
            return true;
        }

        public static bool UnloadSIMDll(SIM_DllIdentifier paramsOut, ref SIM_DllIdentifier paramsIn, ref SimDllErrorCode errorCode, ref string errorText)
        {
            IntPtr lib;
            if (paramsOut.DllHandle == 0) return Fail(SimDllErrorCode.ERR_DLL_HANDLE_NULL, "DLL handle is 0", ref errorCode, ref errorText);
            lock (sSimDlls)
            {
                if (!sSimDlls.TryGetValue(paramsOut.DllHandle, out lib)) return Fail(SimDllErrorCode.ERR_DLL_NOT_LOADED, "DLL handle " + paramsOut.DllHandle + " is not loaded", ref errorCode, ref errorText);
                sSimDlls.Remove(paramsOut.DllHandle);
            }
            bool freed = IsWindows ? FreeLibrary(lib) : DlClose(lib) == 0;
            if (!freed) return Fail(SimDllErrorCode.ERR_DLL_UNLOAD_FAILURE, "unable to free DLL handle " + paramsOut.DllHandle, ref errorCode, ref errorText);
            paramsIn = new SIM_DllIdentifier { DllHandle = paramsOut.DllHandle, DllName = paramsOut.DllName };
            return true;
        }

        /// <summary>Integers go by value, everything else as a pointer to a native buffer; after the call the buffers are read back into paramsIn.</summary>
        public static bool CallSIMDll(SIM_CallDllParams paramsOut, ref SIM_CallDllParams paramsIn, ref SimDllErrorCode errorCode, ref string errorText)
        {
            IntPtr lib;
            if (paramsOut.DllHandle == 0) return Fail(SimDllErrorCode.ERR_DLL_HANDLE_NULL, "DLL handle is 0", ref errorCode, ref errorText);
            lock (sSimDlls)
                if (!sSimDlls.TryGetValue(paramsOut.DllHandle, out lib)) return Fail(SimDllErrorCode.ERR_DLL_NOT_LOADED, "DLL handle " + paramsOut.DllHandle + " is not loaded", ref errorCode, ref errorText);
            if (String.IsNullOrEmpty(paramsOut.FunctionName)) return Fail(SimDllErrorCode.ERR_INVALID_PROC_NAME, "no function name", ref errorCode, ref errorText);
            IntPtr fn = IsWindows ? GetProcAddress(lib, paramsOut.FunctionName) : DlSym(lib, paramsOut.FunctionName);
            if (fn == IntPtr.Zero) return Fail(SimDllErrorCode.ERR_UNDEFINED_PROC, paramsOut.FunctionName + " is not exported", ref errorCode, ref errorText);

            int count = paramsOut.ParamCount;
            DllParameterValue[] values = paramsOut.ParamValues ?? new DllParameterValue[0];
            var buffers = new List<IntPtr>();
            var args = new object[count + 1];
            var types = new Type[count];
            bool unicode = paramsOut.UseUnicodeStrings;
            int charSize = unicode ? 2 : 1;
            Func<string, int, IntPtr> stringBuffer = (s, declared) =>
            {
                s = s ?? "";
                int chars = Math.Max(declared, s.Length) + 1;
                IntPtr p = Marshal.AllocHGlobal(chars * charSize);
                buffers.Add(p);
                for (int b = 0; b < chars * charSize; b++) Marshal.WriteByte(p, b, 0);
                byte[] bytes = unicode ? System.Text.Encoding.Unicode.GetBytes(s) : System.Text.Encoding.Default.GetBytes(s);
                Marshal.Copy(bytes, 0, p, Math.Min(bytes.Length, (chars - 1) * charSize));
                return p;
            };
            Func<IntPtr, string> readString = p => unicode ? Marshal.PtrToStringUni(p) : Marshal.PtrToStringAnsi(p);
            try
            {
                for (int i = 0; i < count; i++)
                {
                    DllParameterValue v = values[i];
                    switch (v.ParmType)
                    {
                        case 1: // int
                            types[i] = typeof(int);
                            args[i] = v.IntValue;
                            break;
                        case 2: // pointer to int
                            {
                                IntPtr p = Marshal.AllocHGlobal(4);
                                buffers.Add(p);
                                Marshal.WriteInt32(p, v.IntValue);
                                types[i] = typeof(IntPtr);
                                args[i] = p;
                            }
                            break;
                        case 3: // int array
                            {
                                IntPtr p = Marshal.AllocHGlobal(Math.Max(1, v.ArrayCount) * 4);
                                buffers.Add(p);
                                for (int j = 0; j < v.ArrayCount; j++) Marshal.WriteInt32(p, j * 4, v.ArrayItems[j].IntValue);
                                types[i] = typeof(IntPtr);
                                args[i] = p;
                            }
                            break;
                        case 4: // string
                            types[i] = typeof(IntPtr);
                            args[i] = stringBuffer(v.StringValue, v.DeclaredStringSize);
                            break;
                        case 5: // string array: an array of pointers to the strings
                            {
                                IntPtr p = Marshal.AllocHGlobal(Math.Max(1, v.ArrayCount) * IntPtr.Size);
                                buffers.Add(p);
                                for (int j = 0; j < v.ArrayCount; j++)
                                    Marshal.WriteIntPtr(p, j * IntPtr.Size, stringBuffer(v.ArrayItems[j].StringValue, v.ArrayItems[j].DeclaredStringSize));
                                types[i] = typeof(IntPtr);
                                args[i] = p;
                            }
                            break;
                        default:
                            return Fail(SimDllErrorCode.ERR_PROCESSING, "unknown parameter type " + v.ParmType, ref errorCode, ref errorText);
                    }
                }
                args[count] = fn;

                var callTypes = new Type[count + 1];
                Array.Copy(types, callTypes, count);
                callTypes[count] = typeof(IntPtr);
                var method = new DynamicMethod("SimDllCall", typeof(int), callTypes, typeof(InteropHelper).Module);
                ILGenerator il = method.GetILGenerator();
                for (int i = 0; i <= count; i++) il.Emit(OpCodes.Ldarg, (short)i);
                il.EmitCalli(OpCodes.Calli, paramsOut.UseStdCall ? CallingConvention.StdCall : CallingConvention.Cdecl, typeof(int), types);
                il.Emit(OpCodes.Ret);
                method.Invoke(null, args);

                var back = new DllParameterValue[count];
                for (int i = 0; i < count; i++)
                {
                    DllParameterValue v = values[i];
                    var r = new DllParameterValue { ByReference = v.ByReference, ParmType = v.ParmType, ArrayCount = v.ArrayCount, DeclaredStringSize = v.DeclaredStringSize, IntValue = v.IntValue, StringValue = v.StringValue, ArrayItems = v.ArrayItems };
                    IntPtr p = v.ParmType == 1 ? IntPtr.Zero : (IntPtr)args[i];
                    if (v.ParmType == 2) r.IntValue = Marshal.ReadInt32(p);
                    else if (v.ParmType == 4) r.StringValue = readString(p);
                    else if (v.ParmType == 3 || v.ParmType == 5)
                    {
                        r.ArrayItems = new ArrayItem[v.ArrayCount];
                        for (int j = 0; j < v.ArrayCount; j++)
                            r.ArrayItems[j] = v.ParmType == 3
                                ? new ArrayItem { IntValue = Marshal.ReadInt32(p, j * 4), StringValue = "" }
                                : new ArrayItem { StringValue = readString(Marshal.ReadIntPtr(p, j * IntPtr.Size)), DeclaredStringSize = v.ArrayItems[j].DeclaredStringSize };
                    }
                    back[i] = r;
                }
                paramsIn = new SIM_CallDllParams { ParamCount = count, ParamValues = back, DllHandle = paramsOut.DllHandle, FunctionName = paramsOut.FunctionName, UseStdCall = paramsOut.UseStdCall, UseUnicodeStrings = unicode };
                return true;
            }
            catch (Exception ex)
            {
                return Fail(SimDllErrorCode.ERR_EXCEPTION, ex.Message, ref errorCode, ref errorText);
            }
            finally
            {
                foreach (IntPtr p in buffers) Marshal.FreeHGlobal(p);
            }
        }
    }
}
