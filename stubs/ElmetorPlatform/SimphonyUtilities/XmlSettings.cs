// Stand-in for the vendor platform's XML settings helper: creates XML readers over streams and files.
using System.IO;
using System.Xml;

namespace SimphonyUtilities.Settings
{
    public static class XmlSettings
    {
        public static XmlReader GetXMLReaderfromStream(Stream stream)
        {
            return XmlReader.Create(stream);
        }

        public static XmlReader GetXMLReaderfromURI(string uri)
        {
            return XmlReader.Create(uri);
        }
    }
}
