using System.ComponentModel;
using System.Xml.Serialization;

namespace Elmetor.PosCore.Common.Classes
{
    /// <summary>
    /// Base of objects shown through CommonGlobalizedPropertyDescriptor: a null item is shown
    /// read-only, a search item overrides read-only.
    /// </summary>
    public class CommonGlobalizedObject
    {
        [Browsable(false), XmlIgnore]
        public bool IsNullItem { get; set; }

        [Browsable(false), XmlIgnore]
        public bool IsSearchItem { get; set; }
    }
}
