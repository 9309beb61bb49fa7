/*
 * Declares the abstract contract for adding, finding, reading, removing and updating extensibility
 * data attached to a check. Entries are grouped by application name and optionally narrowed by
 * data name, and the shown members leave storage, lookup rules and the meaning of the integer
 * results to implementations.
 */
using System.Collections;
using System.Xml.Serialization;

using ElmetorSystem;
using Elmetor.PosCore.Bll;
using Elmetor.PosCore.Presentation.Device;
using Elmetor.PosCore.PropertyBags;
using Elmetor.PosCore.Text;
using Elmetor.PosCore.Logging;
using Elmetor.PosCore.Hardware;

using Elmetor.PosCore.Extensibility.SIM.Core;

namespace Elmetor.PosCore.Extensibility.Ops
{
    [APIIgnoreClass]
    public abstract class CheckExtensibilityDetail
    {
        public abstract int Add(string applicationName, string displayText, string dataName, string data);
        /// <summary>
        /// The longer overloads also carry print option bits and the post and reprocess integer
        /// flags alongside the display text and data.
        /// </summary>
        public abstract int Add(string applicationName, string displayText, string dataName, string data,
                                string printOptionBits, int postToMyElmetor, int reprocess);
        public abstract bool AddExtensibilityData(ExtensibilityDataInfo info);
        public abstract ArrayList Find(string applicationName);
        public abstract ArrayList Find(string applicationName, string dataName);
        /// <summary>
        /// Retrieves a single detail by its integer link rather than by application or data name.
        /// </summary>
        public abstract ExtensibilityDataDetail Get(int detailLink);

        /// <summary>
        /// Removal either covers every entry of an application or only the entries that also match
        /// the data name.
        /// </summary>
        public abstract int RemoveAll(string applicationName);
        public abstract int RemoveAll(string applicationName, string dataName);
        public abstract bool RemoveExtensibilityData(ExtensibilityDataDetail item);

        public abstract int Update(string applicationName, string displayText, string dataName, string data);
        public abstract int Update(string applicationName, string displayText, string dataName, string data,
                                   string printOptionBits, int postToMyElmetor, int reprocess);
    }
}
