/*
 * Holds the update manifest: the package name and version, the update URL and the payload file
 * names. It keeps these in step with an XML string in _data. The parameterless constructor fills
 * in defaults and serializes them into _data, while the string constructor parses _data and throws
 * if parsing fails. Load reads a file into _data and parses it; if that fails, it rewrites the
 * file from the current properties. Save writes _data as it is, so property changes show up in the
 * file only after ConvertToXml runs again. Equality compares the seven public properties and
 * ignores _data.
 */
using MiveZo.Core.Services;
using NLog;
using System;
using System.IO;
using System.ServiceProcess;
using System.Windows.Forms;
using System.Xml;
using System.Xml.Linq;
using System.Xml.Serialization;
using System.Reflection;

namespace MiveZo.Core.Update
{
    /// <summary>
    /// Update Service Manifest defining the payload of the update 
    /// </summary>
    public class Manifest : IEquatable<Manifest>
    {
        private static readonly Logger Log = LogManager.GetCurrentClassLogger();

        /// <summary>
        /// These names append the extension to the constant, while the constructor uses
        /// Path.ChangeExtension, which replaces anything after a last dot: a name "a.b" gives
        /// "a.b.zip" here but "a.zip" there.
        /// </summary>
        public static string PACKAGE_ROOT_FILE = InterfaceConstants.PACKAGE_ROOT_NAME + ".zip";
        public static string PACKAGE_ROOT_SIG = InterfaceConstants.PACKAGE_ROOT_NAME + ".sig";

        public static string UPDATE_MSI_FILE = InterfaceConstants.PACKAGE_NAME + ".msi";
        public static string UPDATE_BUNDLE_FILE = InterfaceConstants.PACKAGE_NAME + ".exe";

        /// <summary>
        /// XML text of the manifest; ConvertToXml fills it from the properties and ConvertFromXml
        /// fills the properties from it, so it reflects property changes only after one of them
        /// runs.
        /// </summary>
        private string _data = null;

        [XmlAttribute]
        public Int32 Version { get; set; }          // Manifest Version as Integer major.minor.build.revision

        [XmlElement]
        public string UpdateUrl { get; set; }       // Update Url and file

        public string PackageName { get; set; }     // Package name of manifest
        public string PackageVersion { get; set; }  // Package version
        public string Payload { get; set; }         // Payload - file contained within update package
        public string UpdatePayload { get; set; }   // Additional update payload (used in Bundle installers)
        public string UpdateBundle { get; set; }    // Bundle installed used for updating all components at once (as bundle)

        public Manifest()
        {
            // Default version
            Version = 1;

            // Default package
            UpdateUrl = Utilities.GetCloudURL(CoreConstants.INSTALL_TYPE.CLIENT, CoreConstants.URL_TYPE.UPDATE_URL_TYPE);

            PackageName = InterfaceConstants.PACKAGE_NAME;
            // Taken from the entry assembly of the process, so the default depends on which
            // executable creates the manifest.
            PackageVersion = Assembly.GetEntryAssembly().GetName().Version.ToString();

            // This could be any strucutre we wish, but lets just keep with basic
            Payload = Path.ChangeExtension(InterfaceConstants.PACKAGE_NAME, "zip");

            // Update payload
            UpdatePayload = Path.ChangeExtension(InterfaceConstants.PACKAGE_NAME, "msi");

            // Additional installer (used for bundle installers to update multiple components at the same time)
            UpdateBundle = Path.ChangeExtension(InterfaceConstants.PACKAGE_NAME, "exe");

            ConvertToXml();
        }

        public Manifest(string data)
        {
            _data = data;

            // Only the string is stored; every property comes from parsing it, and a failed parse
            // throws instead of returning a partly filled object.
            if (!ConvertFromXml())
            {
                throw new Exception("Invalid Manifest");
            }
        }

        public override int GetHashCode()
        {
            // Hashing on Version alone stays consistent with Equals, because equal manifests
            // always share Version; manifests that differ only in other fields share a hash.
            return Version;
        }
        public override bool Equals(object obj)
        {
            return this.Equals(obj as Manifest);
        }
        public bool Equals(Manifest manifest)
        {
            if (manifest == null)
            {
                return false;
            }
            // The exact-type check means a subclass instance is never equal to a Manifest, even
            // with identical values.
            if (manifest.GetType() != typeof(Manifest))
            {
                return false;
            }

            if ((manifest.Version != Version) ||
                (manifest.UpdateUrl != UpdateUrl) ||
                (manifest.PackageName != PackageName) ||
                (manifest.PackageVersion != PackageVersion) ||
                (manifest.Payload != Payload) ||
                (manifest.UpdatePayload != UpdatePayload) ||
                (manifest.UpdateBundle != UpdateBundle))
            {
                return false;
            }

            return true;
        }

        public static bool operator ==(Manifest man1, Manifest man2)
        {
            // The cast to object avoids calling this operator again; two nulls are equal, and a
            // non-null left side with a null right side goes to Equals, which returns false.
            if (((object)man1) == null)
            {
                if (((object)man2) == null)
                {
                    return true;
                }

                return false;
            }

            return man1.Equals(man2);
        }

        public static bool operator !=(Manifest man1, Manifest man2)
        {
            return !(man1 == man2);
        }

        public bool Save(string Filename)
        {
            try
            {
                File.WriteAllText(Filename, _data);
                return true;
            }
            catch (Exception e)
            {
                Log.Debug(string.Format("Failed to save Manifest to file {0}", e));
            }

            return false;
        }

        public bool Load(string Filename)
        {
            try
            {
                // A missing or unreadable file throws here, and the empty catch sends it to the
                // rewrite below, just like content that fails to parse.
                _data = File.ReadAllText(Filename);

                if (ConvertFromXml() == true)
                {
                    return true;
                }
            }
            catch { }

            // Failed to load or convert... default settings and try again
            ConvertToXml();

            // The ConvertToXml call above serialized the current properties; after a partial parse
            // these can mix values read from the file with earlier ones, because ConvertFromXml
            // assigns them one at a time before failing.
            return Save(Filename);
        }

        public bool ConvertToXml()
        {
            try
            {
                XmlDocument doc = new XmlDocument();
                XmlWriterSettings wrSettings = new XmlWriterSettings
                {
                    Indent = true
                };
                // The empty prefix and namespace pair keeps the serializer from adding xsi and xsd
                // declarations to the root element.
                XmlSerializer serializer = new XmlSerializer(this.GetType());
                XmlSerializerNamespaces ns = new XmlSerializerNamespaces();
                ns.Add("", "");

                // Write the XML to a temp file and let it do the xml conversion for us
                string tempfile = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());

                using (XmlWriter writer = XmlWriter.Create(tempfile, wrSettings))
                {
                    serializer.Serialize(writer, this, ns);
                }

                _data = File.ReadAllText(tempfile);
                File.Delete(tempfile);

                return true;
            }
            catch (Exception e)
            {
                Log.Debug(string.Format("Failed converting Manifest to XML {0}", e));
            }

            return false;
        }

        /// <summary>
        /// Convert form XML 
        /// </summary>
        /// <returns></returns>
        public bool ConvertFromXml()
        {
            try
            {
                XDocument doc = XDocument.Parse(_data);

                // Only the local name is checked, so a Manifest root in any namespace is accepted.
                if ((doc.Root.Name.LocalName != "Manifest"))
                {
                    Log.Warn(string.Format("Root XML element '{0}' is not recognized.", doc.Root.Name));
                    return false;
                }

                // See if the attribute is capitalized as 'version' or 'Version'
                Version = 1;    // Default to version 1
                // When both spellings are present the capitalized one wins because it is parsed
                // second; a non-integer value makes Int32.Parse throw, and the method returns
                // false.
                if ((doc.Root?.Attribute("version")?.Value) != null)
                {
                    Version = Int32.Parse(doc.Root.Attribute("version").Value);

                }
                if ((doc.Root?.Attribute("Version")?.Value) != null)
                {
                    Version = Int32.Parse(doc.Root.Attribute("Version").Value);

                }

                // These four elements are required: a missing one makes Element return null and
                // the Value access throws, which the catch turns into false after earlier
                // properties have already been overwritten.
                UpdateUrl = doc.Root.Element("UpdateUrl").Value;
                PackageName = doc.Root.Element("PackageName").Value;
                PackageVersion = doc.Root.Element("PackageVersion").Value;
                Payload = doc.Root.Element("Payload").Value;

                // UpdatePayload and UpdateBundle are optional and become empty strings when
                // absent, so manifests without them still parse.
                if (doc.Root.Element("UpdatePayload") != null)
                {
                    UpdatePayload = doc.Root.Element("UpdatePayload").Value;
                }
                else
                {
                    UpdatePayload = "";
                }

                if (doc.Root.Element("UpdateBundle") != null)
                {
                    UpdateBundle = doc.Root.Element("UpdateBundle").Value;
                }
                else
                {
                    UpdateBundle = "";
                }

                return true;
            }
            catch (Exception e)
            {
                Log.Error("Manifest Load Error: " + e.Message);
            }

            return false;
        }
    }
}
