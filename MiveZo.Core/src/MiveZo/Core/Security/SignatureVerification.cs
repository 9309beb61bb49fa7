using System;
using System.IO;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Security.Cryptography.X509Certificates;
using System.Security.Cryptography.Xml;
using System.Xml;
using NLog;

namespace MiveZo.Core.Security
{
    /// <summary>
    /// Authenticode and XML-DSig checks. A file passes only when its signature is intact and the
    /// signing certificate chains to a trusted root; there is no switch that skips the check.
    /// </summary>
    public static class SignatureVerification
    {
        private static readonly Logger Log = LogManager.GetCurrentClassLogger();

        private const string MonoAuthenticodeDeformatter = "Mono.Security.Authenticode.AuthenticodeDeformatter, Mono.Security, Version=4.0.0.0, Culture=neutral, PublicKeyToken=0738eb9f132ed756";

        /// <summary>
        /// Checks the running program and MiveZo.Core.dll.
        /// </summary>
        public static bool VerifyBaseExecutables()
        {
            var program = Assembly.GetEntryAssembly();
            if (program == null)
            {
                Log.Error("No entry assembly to verify.");
                return false;
            }
            return VerifyAuthenticodeSignature(program.Location)
                && VerifyAuthenticodeSignature(typeof(SignatureVerification).Assembly.Location);
        }

        /// <summary>
        /// True when the file carries an intact Authenticode signature whose certificate chains to
        /// a trusted root. Unsigned, altered or foreign-signed files give false.
        /// </summary>
        public static bool VerifyAuthenticodeSignature(string file)
        {
            try
            {
                if (Environment.OSVersion.Platform == PlatformID.Win32NT)
                {
                    // On Windows CreateFromSignedFile only extracts the certificate, so WinVerifyTrust
                    // checks the file hash and the chain.
                    var result = WinTrust.Verify(Path.GetFullPath(file));
                    if (result != WinVerifyTrustResult.Success)
                        Log.Error($"{file}: WinVerifyTrust returned {result}.");
                    return result == WinVerifyTrustResult.Success;
                }
                // Mono's CreateFromSignedFile throws on an unsigned file but still returns the signer
                // of a file altered after signing, so Mono's own Authenticode reader checks the file
                // hash, the signature and the root first (Reason 0 = intact and trusted).
                var deformatter = Type.GetType(MonoAuthenticodeDeformatter, true);
                int reason = (int)deformatter.GetProperty("Reason").GetValue(Activator.CreateInstance(deformatter, file));
                if (reason != 0)
                {
                    Log.Error($"{file}: Authenticode signature is missing, altered or untrusted (reason {reason}).");
                    return false;
                }
                var signer = new X509Certificate2(X509Certificate.CreateFromSignedFile(file));
                return VerifyCertificate(signer, file);
            }
            catch (Exception e)
            {
                Log.Error($"{file}: no valid Authenticode signature ({e.Message}).");
                return false;
            }
        }

        /// <summary>
        /// True when the XML file has an enveloped signature over the whole document that verifies
        /// with the embedded certificate, and that certificate chains to a trusted root.
        /// </summary>
        public static bool VerifyXmlFile(string file)
        {
            try
            {
                var doc = new XmlDocument { PreserveWhitespace = true, XmlResolver = null };
                doc.Load(file);
                var nodes = doc.GetElementsByTagName("Signature", SignedXml.XmlDsigNamespaceUrl);
                if (nodes.Count != 1 || nodes[0].ParentNode != doc.DocumentElement)
                {
                    Log.Error($"{file}: expected one enveloped XML signature, found {nodes.Count}.");
                    return false;
                }
                var signedXml = new SignedXml(doc);
                signedXml.LoadXml((XmlElement)nodes[0]);

                // The one reference must cover the whole document.
                if (signedXml.SignedInfo.References.Count != 1 || ((Reference)signedXml.SignedInfo.References[0]).Uri != "")
                {
                    Log.Error($"{file}: the XML signature does not cover the whole document.");
                    return false;
                }
                X509Certificate2 signer = null;
                foreach (KeyInfoClause clause in signedXml.KeyInfo)
                {
                    if (clause is KeyInfoX509Data data && data.Certificates != null && data.Certificates.Count > 0)
                        signer = (X509Certificate2)data.Certificates[0];
                }
                if (signer == null || !signedXml.CheckSignature(signer, true))
                {
                    Log.Error($"{file}: XML signature is missing or invalid.");
                    return false;
                }
                return VerifyCertificate(signer, file);
            }
            catch (Exception e)
            {
                Log.Error($"{file}: XML signature check failed ({e.Message}).");
                return false;
            }
        }

        private static bool VerifyCertificate(X509Certificate2 signer, string file)
        {
            using (var chain = new X509Chain())
            {
                // Build-made test certificates publish no revocation lists.
                chain.ChainPolicy.RevocationMode = X509RevocationMode.NoCheck;
                if (chain.Build(signer))
                    return true;
                foreach (var status in chain.ChainStatus)
                    Log.Error($"{file}: certificate {signer.Subject}: {status.Status} {status.StatusInformation}");
                return false;
            }
        }

        /// <summary>
        /// WinVerifyTrust with the Authenticode policy (WINTRUST_ACTION_GENERIC_VERIFY_V2), no UI.
        /// </summary>
        private static class WinTrust
        {
            private static readonly Guid GenericVerifyV2 = new Guid("00AAC56B-CD44-11d0-8CC2-00C04FC295EE");

            [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode)]
            private struct WinTrustFileInfo
            {
                public uint StructSize;
                public string FilePath;
                public IntPtr hFile;
                public IntPtr pgKnownSubject;
            }

            [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode)]
            private struct WinTrustData
            {
                public uint StructSize;
                public IntPtr PolicyCallbackData;
                public IntPtr SIPClientData;
                public WinTrustDataUIChoice UIChoice;
                public WinTrustDataRevocationChecks RevocationChecks;
                public WinTrustDataChoice UnionChoice;
                public IntPtr FileInfoPtr;
                public WinTrustDataStateAction StateAction;
                public IntPtr StateData;
                public string URLReference;
                public WinTrustDataProvFlags ProvFlags;
                public WinTrustDataUIContext UIContext;
            }

            [DllImport("wintrust.dll", CharSet = CharSet.Unicode)]
            private static extern WinVerifyTrustResult WinVerifyTrust(IntPtr hwnd, [MarshalAs(UnmanagedType.LPStruct)] Guid action, ref WinTrustData data);

            public static WinVerifyTrustResult Verify(string file)
            {
                var fileInfo = new WinTrustFileInfo { StructSize = (uint)Marshal.SizeOf(typeof(WinTrustFileInfo)), FilePath = file };
                IntPtr fileInfoPtr = Marshal.AllocHGlobal(Marshal.SizeOf(typeof(WinTrustFileInfo)));
                try
                {
                    Marshal.StructureToPtr(fileInfo, fileInfoPtr, false);
                    var data = new WinTrustData
                    {
                        StructSize = (uint)Marshal.SizeOf(typeof(WinTrustData)),
                        UIChoice = WinTrustDataUIChoice.None,
                        RevocationChecks = WinTrustDataRevocationChecks.None,
                        UnionChoice = WinTrustDataChoice.File,
                        FileInfoPtr = fileInfoPtr,
                        StateAction = WinTrustDataStateAction.Ignore,
                        ProvFlags = WinTrustDataProvFlags.RevocationCheckNone,
                        UIContext = WinTrustDataUIContext.Execute
                    };
                    return WinVerifyTrust(IntPtr.Zero, GenericVerifyV2, ref data);
                }
                finally
                {
                    Marshal.DestroyStructure(fileInfoPtr, typeof(WinTrustFileInfo));
                    Marshal.FreeHGlobal(fileInfoPtr);
                }
            }
        }
    }
}
