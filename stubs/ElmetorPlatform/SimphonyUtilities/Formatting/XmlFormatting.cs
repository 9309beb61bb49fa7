// Stand-in for the vendor's XML formatting helper: escapes text for XML content and attributes.
using System.Security;

namespace SimphonyUtilities.Formatting
{
    public static class XmlFormatting
    {
        public static string EncodeData(string text)
        {
            return SecurityElement.Escape(text);
        }
    }
}
