/*
 * Checks that CheckInstallCertificatesCustomAction answers NO for the code-signing certificate
 * when one with its subject is already in the LocalMachine TrustedPublisher store. The other two
 * certificates still get YES. The test makes a self-signed certificate with openssl, adds it to
 * the store only while the action runs, and passes state.Dir as CustomActionData.
 */
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Security.Cryptography.X509Certificates;
using InstallCertificates;
using Microsoft.Deployment.WindowsInstaller;
using Xunit;

namespace Installer.Tests
{
    [Collection("Installer")]
    public class CertificateTests
    {
        readonly InstallerState state;
        public CertificateTests(InstallerState state) { this.state = state; }

        [Fact]
        public void A_certificate_already_in_the_machine_store_is_not_imported_again()
        {
            // A self-signed certificate with the code-signing subject, in Mono's LocalMachine TrustedPublisher store for the run.
            var file = Path.Combine(state.Dir, "codesign.cer");
            using (var openssl = Process.Start(new ProcessStartInfo("openssl",
                "req -x509 -newkey rsa:2048 -nodes -days 1 -keyout /dev/null -outform DER -out \"" + file + "\" -subj " +
                "\"/C=US/ST=California/L=San Jose/O=SolviVan Media Corp/OU=SolviVan Digital ID Code Validation/OU=www.solvivan.example/CN=SolviVan Media Corp\"")
                { UseShellExecute = false, RedirectStandardError = true }))
            {
                // Standard error is read to the end before waiting, so openssl cannot stall on a
                // full pipe.
                openssl.StandardError.ReadToEnd();
                Assert.True(openssl.WaitForExit(30000) && openssl.ExitCode == 0, "openssl could not make the certificate");
            }
            var cert = new X509Certificate2(file);
            var store = new X509Store(StoreName.TrustedPublisher, StoreLocation.LocalMachine);
            store.Open(OpenFlags.ReadWrite);
            store.Add(cert);
            var install = new Install(new Dictionary<string, string> { ["CustomActionData"] = state.Dir });
            try
            {
                Assert.Equal(ActionResult.Success, CustomActions.CheckInstallCertificatesCustomAction(install.Session));
            }
            finally
            {
                // Removed in finally, so the certificate leaves the store even if the action
                // throws; the property checks below need only the session.
                store.Remove(cert);
                store.Close();
            }

            Assert.Equal("NO", install["INSTALLCODESIGN"]);
            Assert.Equal("YES", install["INSTALLROOTCA"]);
            Assert.Equal("YES", install["INSTALLSECTIGOTS"]);
        }
    }
}
