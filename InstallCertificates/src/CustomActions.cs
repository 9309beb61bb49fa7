/*
 * Decides, for five certificates, whether each still needs to go into a local-machine certificate
 * store, and reports each answer through a Windows Installer property. The custom action calls the
 * checker once per certificate, passing a store, an exact subject distinguished name and a
 * property name. The checker scans that store and sets the property to NO when a certificate with
 * that subject is already there, or YES otherwise. No certificate is added here; only the
 * properties are set.
 */
using System;
using System.Security.Cryptography.X509Certificates;
using Microsoft.Deployment.WindowsInstaller;

namespace InstallCertificates
{
    public class CustomActions
    {
        [CustomAction]
        public static ActionResult CheckInstallCertificatesCustomAction(Session session)
        {
            // The whole custom action data string is taken as the certificate path and passed to
            // every check.
            String CertificatePath = session.CustomActionData.ToString();

            // The checks run one after another and catch their own exceptions, so a failure in one
            // still lets the later checks run, and each check writes only its own property.
            CheckInstallCertificate(session,
                StoreName.Root,
                StoreLocation.LocalMachine,
                CertificatePath,
                "CN=SolviVan Root CA, OU=www.solvivan.example, OU=SolviVan Root Certificate Authority, O=SolviVan Media Corp, L=San Jose, S=California, C=US",
                "INSTALLROOTCA"
            );

            CheckInstallCertificate(session,
                StoreName.TrustedPublisher,
                StoreLocation.LocalMachine,
                CertificatePath,
                "CN=SolviVan Media Corp, OU=www.solvivan.example, OU=SolviVan Digital ID Code Validation, O=SolviVan Media Corp, L=San Jose, S=California, C=US",
                "INSTALLCODESIGN"
            );

            CheckInstallCertificate(session,
                StoreName.Root,
                StoreLocation.LocalMachine,
                CertificatePath,
                "CN=USERTrust RSA Certification Authority, O=The USERTRUST Network, L=Jersey City, S=New Jersey, C=US",
                "INSTALLSECTIGOCA"
            );

            CheckInstallCertificate(session,
                StoreName.Root,
                StoreLocation.LocalMachine,
                CertificatePath,
                "CN=Sectigo RSA Time Stamping CA, O=Sectigo Limited, L=Salford, S=Greater Manchester, C=GB",
                "INSTALLSECTIGOTSCA"
            );

            CheckInstallCertificate(session,
                StoreName.TrustedPublisher,
                StoreLocation.LocalMachine,
                CertificatePath,
                "CN=Sectigo RSA Time Stamping Signer #2, O=Sectigo Limited, L=Salford, S=Greater Manchester, C=GB",
                "INSTALLSECTIGOTS"
            );

            // Success is returned whatever the checks found, so this action never stops the
            // installation.
            return ActionResult.Success;
        }

        /// <summary>
        /// If opening or reading the store throws, the exception is logged and the property keeps
        /// whatever value it had before.
        /// </summary>
        public static void CheckInstallCertificate(
            Session session,
            StoreName name,
            StoreLocation location,
            String CertificatePath,
            String subjectName,
            String PropertyName)
        {
            session.Log("Starting CheckInstallCertificate");

            try
            {
                session.Log("Searching for match of SubjectName " + subjectName);

                session.Log(String.Format("***** Opening {0} {1} Certificate Store Search...", name, location));

                // https://msdn.microsoft.com/en-us/library/system.security.cryptography.x509certificates.x509store(v=vs.110).aspx
                // https://msdn.microsoft.com/en-us/library/aa382384(v=vs.85).aspx
                X509Store store = new X509Store(name, location);
                store.Open(OpenFlags.ReadWrite);
                session.Log(String.Format("***** {0} {1} Certificates.Count = {2}", name, location, store.Certificates.Count));

                X509Certificate2Enumerator enumerator = store.Certificates.GetEnumerator();
                while (enumerator.MoveNext())
                {
                    X509Certificate2 x509Cert = enumerator.Current;

                    session.Log("Certificate Store : ");
                    session.Log("  Subject Name:       " + x509Cert.SubjectName.Name);
                    session.Log("  Subject Thumbprint: " + x509Cert.Thumbprint);

                    // The comparison is ordinal and case-sensitive on the full distinguished name,
                    // so attribute order, spacing and case must match the store's formatting
                    // exactly. For example, a stored subject listing C=US first would not match,
                    // and the property would become YES.
                    if (x509Cert.SubjectName.Name.Equals(subjectName))
                    {
                        session.Log("Found matching certificate. Skipping import.");
                        session.Log("'" + PropertyName + "' = NO");
                        // Returning on the first match means later certificates in the store are
                        // not logged.
                        session[PropertyName] = "NO";
                        store.Close();
                        return;
                    }
                }

                session.Log(String.Format("Installing certificate into {0} {1}", name, location));

                session.Log("'" + PropertyName + "' = YES");
                // This is reached only when no certificate matched, including when the store is
                // empty.
                session[PropertyName] = "YES";

                store.Close();
            }
            catch (Exception ex)
            {
                session.Log(String.Format("InstallCertificate - Exception {0}", ex));
            }
        }
    }
}
