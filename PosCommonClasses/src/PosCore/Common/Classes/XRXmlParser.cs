using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Xml;
using Elmetor.PosCore.Extensions;
using System.IO;
#if __ANDROID__
using Elmetor.OPS.CrossPlatform;
#endif

namespace Elmetor.PosCore.Common.Classes
{
    public class XRXmlParser
    {
        #region Public Static Fields

        public static int CeVersion = 6;

        #endregion Public Static Fields

        #region Public Fields

        public const string DEFAULT_NAMESPACE = "http://schemas.microsoft.com/winfx/2006/xaml/presentation";
        public const string X_NAMESPACE = "http://schemas.microsoft.com/winfx/2006/xaml";
        public const string OPS_NAMESPACE = "clr-namespace:Elmetor.OpsUI.Controls";
        public const string CFG_NAMESPACE = "clr-namespace:Elmetor.OpsUI.Controls.Configuration";
        public const string DESIGN_NAMESPACE = "clr-namespace:Elmetor.OpsUI.Controls.Design";
        public const string DEFAULT_CE_WPF_CTRL_NS = "clr-namespace:___wpf";
        public const string CE_WPF_CTRL_PREFIX = "mwpf";

        private const string ParserVersion1 = "v1.0";
        private const string ParserVersion2 = "v2.0";

        #endregion Public Fields

        #region Private Fields

        private static Dictionary<int, CacheItem> _cache;
        private static object _cacheSync = new object();

        private XmlDocument xDoc;
        private string _docXns;
        private int nameCount;
        private bool _bindingsInXaml;

        private CacheItem _result;
        private int _inResourcesSection;

        private List<BindingInfo> bindingList = new List<BindingInfo>();
        private List<string> _cfgExcludeList = new List<string>() { "mcfg:StatusBarElementCF" };
        private List<string> _designExcludeList = new List<string>() { "mdesign:DefaultControls", "mdesign:DefaultControl" };

        private XmlNode _ButtonStyle;
        private List<XmlNode> _ButtonStyles;
        private string _ButtonStyleFontSize = string.Empty;
        private XmlAttribute _BasedOnKey;
        private Dictionary<string, string> _resourceNames;

        private NodePostProcessor _NodePostProcessor = new NodePostProcessor();

        #endregion Private Fields

        #region Public Constructors

        public XRXmlParser(ref string xml, bool bindingsInXaml)
            : this(ref xml, null, bindingsInXaml)
        {
        }

        public XRXmlParser(ref string xml, bool bindingsInXaml, bool enableCache)
            : this(ref xml, null, bindingsInXaml)
        {
            if (enableCache)
            {
                if (_cache == null)
                {
                    _cache = new Dictionary<int, CacheItem>();
                }
            }
        }

        public XRXmlParser(ref string xml, string comment, bool bindingsInXaml)
        {
            try
            {
                if (string.IsNullOrEmpty(xml))
                {
                    return;
                }
                bool version2 = CeVersion >= 7 && xml.IndexOf("<?PreParserVersion v1") >= 0;

                _bindingsInXaml = bindingsInXaml;

                int xmlHash = 0;
                if (_cache != null)
                {
                    xmlHash = xml.GetHashCode();
                    lock (_cacheSync)
                    {
                        if (_cache.TryGetValue(xmlHash, out _result))
                        {
                            return;
                        }
                    }
                }

                var tempXml = new StringBuilder(xml);

                tempXml.Replace(";assembly=OpsUI", "");
                tempXml.Replace("av:DynamicResource", "StaticResource");
                tempXml.Replace("DynamicResource", "StaticResource");
                tempXml.Replace("LayoutTransform", "RenderTransform");
                tempXml.Replace("Panel.ZIndex", "Canvas.ZIndex");
                tempXml.Replace("mcomp:CompositeControl", "UserControl");
                tempXml.Replace("mdesign:DefaultControls", "ItemsControl");
                if (!xml.Contains("CacheMode=\"BitmapCache\""))
                {
                    tempXml.Replace("<mcontrol:PageTemplateDynamicArea ", "<mcontrol:PageTemplateDynamicArea CacheMode=\"BitmapCache\" ");
                    tempXml.Replace("<mcontrol:StatusBar ", "<mcontrol:StatusBar CacheMode=\"BitmapCache\" ");
                    tempXml.Replace("<mcomposite:KeyboardEntryArea ", "<mcomposite:KeyboardEntryArea CacheMode=\"BitmapCache\" ");
                    tempXml.Replace("<mcontrol:NavigationBar ", "<mcontrol:NavigationBar CacheMode=\"BitmapCache\" ");
                    tempXml.Replace("<mcomposite:CheckHeader ", "<mcomposite:CheckHeader CacheMode=\"BitmapCache\" ");
                    tempXml.Replace("<ScreenLookup ", "<ScreenLookup CacheMode=\"BitmapCache\" ");
                    tempXml.Replace("<CondimentOrderer ", "<CondimentOrderer CacheMode=\"BitmapCache\" ");
                }

                xDoc = new XmlDocument { XmlResolver = null };
                xDoc.LoadXml(tempXml.ToString());

                XmlNode bindings = null;

                List<string> toRemoveTags = null;
                if (xDoc.DocumentElement.Attributes != null)
                {
                    foreach (XmlAttribute attribute in xDoc.DocumentElement.Attributes)
                    {
                        if (attribute.Value != null &&
                            attribute.Value.ToUpper().Contains("ASSEMBLY=WPFTOOLKIT") &&
                            attribute.Name != null && attribute.Name.Length > 6)
                        {
                            if (toRemoveTags == null)
                            {
                                toRemoveTags = new List<string>();
                            }
                            toRemoveTags.Add(attribute.Name.Substring(attribute.Name.IndexOf(":") + 1) + ":");
                        }
                    }
                }
                if (!version2)
                {
                    _docXns = xDoc.DocumentElement.GetPrefixOfNamespace(X_NAMESPACE);
                    Process(xDoc.DocumentElement);
                    _NodePostProcessor.Run();

                    bindings = WriteBindings();
                    WriteComment(comment);
                }
                if (CeVersion >= 7)
                {
                    AppendAttribute("xmlns:" + CE_WPF_CTRL_PREFIX, DEFAULT_CE_WPF_CTRL_NS, xDoc.DocumentElement);
                    WriteParserVersion(ParserVersion2);
                }
                else
                {
                    WriteParserVersion(ParserVersion1);
                }

                using (StringWriter sw = new StringWriter())
                {
                    using (XmlTextWriter tw = new XmlTextWriter(sw))
                    {
                        tw.Formatting = System.Xml.Formatting.Indented;
                        xDoc.WriteTo(tw);
                        _result = new CacheItem() { Xaml = sw.ToString() };
                    }
                }
                if (_result != null)
                {
                    _result.HasBindings = bindings != null;
                }
                if (!_bindingsInXaml)
                {
                    if (_result != null && _result.HasBindings)
                    {
                        using (StringWriter sw = new StringWriter())
                        {
                            using (XmlTextWriter tw = new XmlTextWriter(sw))
                            {
                                tw.Formatting = System.Xml.Formatting.Indented;
                                bindings.WriteTo(tw);
                                _result.Bindings = sw.ToString();
                            }
                        }
                    }
                }
                tempXml.Clear();
                tempXml.Append(_result.Xaml);
                if (toRemoveTags != null)
                {
                    foreach (string tag in toRemoveTags)
                    {
                        tempXml.Replace(tag, "");
                    }
                }
                tempXml.Replace(";assembly=wpftoolkit", "");
                tempXml.Replace("UniformGrid", "Grid");
				if (CeVersion >= 7)
                {
                    tempXml.Replace("<Window", "<mwpf:Window");
                    tempXml.Replace("<ElmetorResourceDictionary", "<mwpf:ElmetorResourceDictionary");
                    tempXml.Replace("<BindingGroup", "<mwpf:BindingGroup");
                    tempXml.Replace("<Binding", "<mwpf:Binding");
                    tempXml.Replace("<MultiBinding", "<mwpf:MultiBinding");
                    tempXml.Replace("<RelativeSource", "<mwpf:RelativeSource");
                    tempXml.Replace("<BindingProcessor", "<mwpf:BindingProcessor");
                    tempXml.Replace("<ControlTemplateMarker", "<mwpf:ControlTemplateMarker");
                    tempXml.Replace("<TabControl", "<mwpf:TabControl");
                    tempXml.Replace("<TabPanel", "<mwpf:TabPanel");
                    tempXml.Replace("<TabItem", "<mwpf:TabItem");
                    tempXml.Replace("<Label", "<mwpf:Label");
                    tempXml.Replace("<DockPanel", "<mwpf:DockPanel");
                    tempXml.Replace("<UniformGrid", "<mwpf:UniformGrid");
                    tempXml.Replace("<WrapPanel", "<mwpf:WrapPanel");
                    tempXml.Replace("<Viewbox", "<mwpf:Viewbox");
                    tempXml.Replace("<WebBrowser", "<mwpf:WebBrowser");
                    tempXml.Replace("<ContextMenu", "<mwpf:ContextMenu");
                    tempXml.Replace("<MenuItem", "<mwpf:MenuItem");
                    tempXml.Replace("</Window", "</mwpf:Window");
                    tempXml.Replace("</ElmetorResourceDictionary", "</mwpf:ElmetorResourceDictionary");
                    tempXml.Replace("</BindingGroup", "</mwpf:BindingGroup");
                    tempXml.Replace("</Binding", "</mwpf:Binding");
                    tempXml.Replace("</MultiBinding", "</mwpf:MultiBinding");
                    tempXml.Replace("</RelativeSource", "</mwpf:RelativeSource");
                    tempXml.Replace("</BindingProcessor", "</mwpf:BindingProcessor");
                    tempXml.Replace("</ControlTemplateMarker", "</mwpf:ControlTemplateMarker");
                    tempXml.Replace("</TabControl", "</mwpf:TabControl");
                    tempXml.Replace("</TabPanel", "</mwpf:TabPanel");
                    tempXml.Replace("</TabItem", "</mwpf:TabItem");
                    tempXml.Replace("</Label", "</mwpf:Label");
                    tempXml.Replace("</DockPanel", "</mwpf:DockPanel");
                    tempXml.Replace("</UniformGrid", "</mwpf:UniformGrid");
                    tempXml.Replace("</WrapPanel", "</mwpf:WrapPanel");
                    tempXml.Replace("</Viewbox", "</mwpf:Viewbox");
                    tempXml.Replace("</WebBrowser", "</mwpf:WebBrowser");
                    tempXml.Replace("</ContextMenu", "</mwpf:ContextMenu");
                    tempXml.Replace("</MenuItem", "</mwpf:MenuItem");
                    tempXml.Replace("TargetType=\"ElmetorButton\"", "TargetType=\"mcontrol:ElmetorButton\"");
                    tempXml.Replace("TargetType=\"ElmetorListView\"", "TargetType=\"mcontrol:ElmetorListView\"");
                }
                _result.Xaml = tempXml.ToString();

                if (_cache != null)
                {
                    lock (_cacheSync)
                    {
                        _cache[xmlHash] = _result;
                    }
                }
            }
            catch (Exception e)
            {
                throw e;
            }
        }



        #endregion Public Constructors

        #region Public Methods

        public static bool PreParseXaml(string source, out string parsedXaml)
        {
            parsedXaml = null;//parsed xaml 
            return false;
        }

        public static void ClearCache(IList<string> results)
        {
            if (_cache != null)
            {
                if (results != null)
                {
                    string message = String.Format("PreParser Cache: {0} pre-parsed files cleared. ", _cache.Count);
                    results.Add(message);
                }
                lock (_cacheSync)
                {
                    _cache.Clear();
                }
            }
        }

        public void GetParsedText(out string parsedXaml, out string bindings)
        {
            parsedXaml = _result.Xaml;
            bindings = _result.Bindings;
        }

        public bool GetParsedText(out string parsedXaml)
        {
            parsedXaml = _result.Xaml;
            return _result.HasBindings;
        }

        #endregion Public Methods

        #region Private Methods

        private void Process(XmlNode node)
        {
            if (node.NodeType == XmlNodeType.Element)
            {
                node = ParseBindings(node);
                node = ParseXAttributes(node);

                CommentChildNode(node, "assembly:VisualStateBehavior.VisualStateBehavior");

                //design
                CommentChildNode(node, "mdesign:*", _designExcludeList);

                //cfg
                CommentChildNode(node, "mcfg:*", _cfgExcludeList);

                if (node.LocalName == "TabControl")
                {
                    node = ParseStyledUserControl(node);
                    node = ParseItemsControl(node);
                }
                else if (node.LocalName == "TabItem")
                {
                    node = ParseStyledUserControl(node);
                }
                else if (node.LocalName == "TabPanel")
                {
                    node = ParseTabPanel(node);
                }
                else if (node.LocalName == "BackgroundPanel")
                {
                    node = ParseBackgroundPanel(node);
                }
                else if (node.Name == "DockPanel")
                {
                    node = ParseItemsControl(node);
                }
                else if (node.Name == "UniformGrid")
                {
                    node = ParseUniformGrid(node);
                }
                else if (node.Name == "WrapPanel")
                {
                    node = ParseItemsControl(node);
                }
                else if (node.Name == "MultiBinding")
                {
                    node = ParseMultiBinding(node);
                }
                else if (node.Name == "Binding")
                {
                    node = ParseBinding(node);
                }
                else if (node.Name == "TextBlock")
                {
                    node = ParseTextBlock(node);
                }
                else if (node.Name == "Label")
                {
                    node = ParseUserControl(node);
                }
                else if (node.Name == "Button")
                {
                    node = ParseXRControl(node);
                }
                else if (node.Name == "Style")
                {
                    node = ParseStyle(node);
                }
                else if (node.Name == "ControlTemplate")
                {
                    node = ParseControlTemplate(node);
                }
                else if (node.Name == "Setter")
                {
                    node = ParseSetter(node);
                }
                else if (node.Name == "ContentPresenter")
                {
                    node = ParseContentPresenter(node);
                }
                else if (node.Name == "ElmetorGrid")
                {
                    node = ParseElmetorGrid(node);
                }
                else if (node.Name == "TranslatedEntryManager.TranslatedEntryList")
                {
                    node = ParseTranslatedEntryManager(node);
                }
                else if (node.Name == "Button.ButtonCollection")
                {
                    node = ParseButtonCollection(node);
                }
                else if (node.LocalName == "StatusBar")
                {
                    node = ParseStatusBar(node);
                }
                else if (node.LocalName == "PeriodSelectionLookup")
                {
                    node = ParsePeriodSelectionLookup(node);
                }
                else if (node.LocalName == "ShiftSelectionLookup")
                {
                    node = ParseShiftSelectionLookup(node);
                }
                else if (node.LocalName == "FunctionBar")
                {
                    node = ParseFunctionBar(node);
                }
                else if (node.Name == "ResourceDictionary")
                {
                    node = ParseResourceDictionary(node);
                }
                else if (node.Name == "UserControl")
                {
                    XmlAttribute clsName = node.Attributes["Class", X_NAMESPACE];
                    if (clsName != null)
                    {
                        if (clsName.Value == "Elmetor.OpsUI.Controls.NavigationBar")
                            node = ParseNavigationBar(node);
                    }
                }
                else if (!string.IsNullOrEmpty(node.Prefix) && IsInOpsUiNamespace(node))
                {
                    node = ParseUserControl(node);
                }

                //create a dummy text block so that all the resource keys get 
                //written to the xaml for localization.
                //devnote: Technically we could only check the top level resource dictionaries
                //  But we are being lazy on this.
                if (node.Name == "ResourceDictionary" || (node.ParentNode != null && node.Name == node.ParentNode.Name + ".Resources"))
                {
                    bool hasKeys = false;
                    StringBuilder keys = new StringBuilder();
                    foreach (XmlNode n in node.ChildNodes)
                    {
                        if (n.NodeType == XmlNodeType.Element)
                        {
                            XmlAttribute key = n.Attributes["Key", X_NAMESPACE];
                            if (key != null)
                            {
                                if (key.Value == "___Keys") //we already parsed this resource dictionary!
                                {
                                    hasKeys = true;
                                    break; //leave the for loop
                                }

                                keys.Append(key.Value);
                                keys.Append(";");
                            }
                        }
                    }
                    if (!hasKeys && keys.Length > 0)
                    {
                        XmlNode textBlock = xDoc.CreateNode(XmlNodeType.Element, "TextBlock", DEFAULT_NAMESPACE);
                        AppendAttribute("Key", X_NAMESPACE, "___Keys", textBlock);
                        AppendAttribute("Text", keys.ToString(), textBlock);
                        node.AppendChild(textBlock);
                    }
                }

                //Not Supported by the PreParser
                node = RemoveUnsupportedAttributes(node, "SnapsToDevicePixels");
                node = RemoveUnsupportedAttributes(node, "InputMethod.IsInputMethodEnabled");
                node = RemoveUnsupportedAttributes(node, "ClipToBounds");
            }

            List<XmlNode> toRemove = null;

            foreach (XmlNode childNode in node.ChildNodes.Cast<XmlNode>().ToList())
            {
                string resourcesSection = node.Name + ".Resources";
                if (childNode.Name == resourcesSection)
                {
                    _inResourcesSection++;
                }
                try
                {
                    Process(childNode);
                }
                finally
                {
                    if (childNode.Name == resourcesSection)
                    {
                        _inResourcesSection--;
                        if (childNode.ChildNodes.Count == 0)
                        {
                            if (toRemove == null)
                            {
                                toRemove = new List<XmlNode>();
                            }
                            toRemove.Add(childNode);
                        }
                    }
                }
            }

            if (toRemove != null)
            {
                foreach (XmlNode remove in toRemove)
                {
                    if (remove.ParentNode != null)
                    {
                        remove.ParentNode.RemoveChild(remove);
                    }
                }
            }
            if (node.Name == "Style")
            {
                if (_ButtonStyle != null)
                {
                    if (_resourceNames != null)
                    {
                        var styleKey = node.Attributes["x:Key"];
                        if (styleKey != null && !string.IsNullOrEmpty(styleKey.Value))
                        {
                            foreach (XmlNode n in node.ChildNodes)
                            {
                                if (n is XmlElement)
                                {
                                    if (!string.IsNullOrEmpty(n.InnerXml))
                                    {
                                        n.InnerXml = RenameResources(n.InnerXml, styleKey.Value);
                                    }
                                    else
                                    {
                                        var valueAttr = (n.Attributes["Value"]);
                                        if (valueAttr != null)
                                        {
                                            valueAttr.Value = RenameResources(valueAttr.Value, styleKey.Value);
                                        }
                                    }
                                }
                            }
                        }
                    }

                    if (_BasedOnKey == null)
                    {
                        //fontsize - custom buttons needs to invalidate style.
                        XmlNode fontSize = xDoc.CreateNode(XmlNodeType.Element, "Setter", node.NamespaceURI);
                        AppendAttribute("Property", "StyleComplete", fontSize);
                        AppendAttribute("Value", _ButtonStyleFontSize, fontSize);
                        _ButtonStyle.AppendChild(fontSize);
                    }
                    _ButtonStyleFontSize = string.Empty;

                    _ButtonStyle = null;
                }
            }
        }

        string RenameResources(string value, string styleKey)
        {
            if (_resourceNames != null && !string.IsNullOrEmpty(value))
            {
                foreach (var resourceName in _resourceNames)
                {
                    if (resourceName.Key.IndexOf(styleKey) == 0)
                    {
                        value = value.Replace(" " + resourceName.Value, " " + resourceName.Key);

                        if (_BasedOnKey != null && !string.IsNullOrEmpty(_BasedOnKey.Value))
                        {
                            value = value.Replace(" " + _BasedOnKey.Value + "__" + resourceName.Value, " " + resourceName.Key);
                        }
                    }
                }
            }
            return value;
        }

        private XmlNode ParseXAttributes(XmlNode node)
        {
            string xns = node.GetPrefixOfNamespace(X_NAMESPACE);
            if (string.IsNullOrEmpty(xns))
            {
                xns = _docXns;
            }
            if (!string.IsNullOrEmpty(xns))
            {
                List<XmlAttribute> toRemove = null;

                xns = "{" + xns + ":";
                foreach (XmlAttribute xa in node.Attributes)
                {
                    if (xa.Value.IndexOf(xns) == 0)
                    {
                        int delim = xa.Value.IndexOf(" ");
                        if (delim > xns.Length)
                        {
                            string ns = xa.Value.Substring(xns.Length, delim - xns.Length);
                            string value = xa.Value.Substring(delim + 1, xa.Value.Length - delim - xns.Length + 1);

                            if (ns == "Static" || ns == "Type")
                            {
                                string[] vals = value.Split('.');
                                if (vals.Length > 0)
                                {
                                    //The Static/Type value is really a Class
                                    //Since the next implementation of the parser uses 
                                    //the Type, it picks up the Class from wherever it is defined.
                                    xa.Value = vals[vals.Length - 1];
                                }
                            }
                        }
                        else
                        {
                            if (toRemove == null)
                            {
                                toRemove = new List<XmlAttribute>();
                            }
                            toRemove.Add(xa);
                        }
                    }
                }
                if (toRemove != null)
                {
                    foreach (XmlAttribute remove in toRemove)
                    {
                        node.Attributes.Remove(remove);
                    }
                }
            }
            return node;
        }

        private XmlNode ParseBindings(XmlNode node)
        {
            string elementName = null;
            List<XmlAttribute> toRemove = new List<XmlAttribute>();

            foreach (XmlAttribute xa in node.Attributes)
            {
                if (xa.Value.Replace(" ", "").ToUpper().Contains("{BINDING"))
                {
                    toRemove.Add(xa);
                }
                else
                {
                    if (xa.LocalName.ToUpper() == "NAME")
                    {
                        elementName = xa.Value;
                    }
                }
            }

            if (toRemove.Count > 0)
            {
                if (elementName == null)
                {
                    nameCount++;
                    elementName = "___Element" + nameCount.ToString();
                    PrependAttribute("Name", X_NAMESPACE, elementName, node);
                }

                foreach (XmlAttribute remove in toRemove)
                {
                    if (_inResourcesSection <= 0)
                    {
                        if (node.ParentNode != null && node.ParentNode.Name.IndexOf(".") > 0)
                        {
                            //XAML DEV NOTE!!!
                            //We cannot have namespaces in Property elements in XAML files.
                            //   ie. TextBox.Text <- our node.ParentNode
                            //   this should have already been removed by the format (PreParse) function.
                            var binding = new BindingInfo(node);
                            string[] items = node.ParentNode.Name.Split('.');
                            binding.TargetName = items[1]; //targetname
                            if (node.ParentNode.ParentNode != null && node.ParentNode.ParentNode.Name == items[0])
                            {
                                XmlAttribute name = node.ParentNode.ParentNode.Attributes["Name", X_NAMESPACE] ?? node.ParentNode.ParentNode.Attributes["Name"];
                                if (name == null)
                                {
                                    nameCount++;
                                    elementName = "___Element" + nameCount.ToString();
                                    PrependAttribute("Name", X_NAMESPACE, elementName, node.ParentNode.ParentNode);
                                }
                                else
                                {
                                    elementName = name.Value;
                                }

                                binding.ElementName = elementName;
                                binding.PropertyName = remove.Name;
                                binding.SetAttributes(remove.Value);
                                bindingList.Add(binding);
                            }
                        }
                        else
                        {
                            var binding = new BindingInfo(node);
                            binding.ElementName = elementName;
                            binding.PropertyName = remove.Name;
                            binding.SetAttributes(remove.Value);
                            bindingList.Add(binding);
                        }
                    }
                    node.Attributes.Remove(remove);
                }
            }

            return node;
        }

        private XmlNode WriteBindings()
        {
            if (bindingList.Count > 0)
            {
                XmlNode resources = null;
                if (_bindingsInXaml)
                {
                    string resourcesSectionName = xDoc.DocumentElement.Name + ".Resources";
                    XmlNodeList nodeList = xDoc.DocumentElement.GetElementsByTagName(resourcesSectionName);
                    if (nodeList.Count > 0)
                    {
                        resources = nodeList[0];
                    }
                    else
                    {
                        resources = xDoc.CreateNode(XmlNodeType.Element, resourcesSectionName, DEFAULT_NAMESPACE);
                        xDoc.DocumentElement.PrependChild(resources);
                    }
                }
                XmlNode itemsControlNode = xDoc.CreateNode(XmlNodeType.Element, "ItemsControl", DEFAULT_NAMESPACE);
                if (resources != null)
                {
                    resources.AppendChild(itemsControlNode);
                    AppendAttribute("Key", X_NAMESPACE, "___Bindings", itemsControlNode);
                }

                string lastElementName = null;
                XmlNode lastElementNode = null;

                //bindings are sorted by ElementName
                foreach (BindingInfo info in bindingList)
                {
                    if (info.ElementName != lastElementName)
                    {
                        lastElementNode = null;
                        lastElementName = info.ElementName;
                    }
                    if (lastElementNode == null)
                    {
                        lastElementNode = xDoc.CreateNode(XmlNodeType.Element, "ItemsControl", DEFAULT_NAMESPACE);
                        itemsControlNode.AppendChild(lastElementNode);
                        AppendAttribute("Tag", lastElementName, lastElementNode);
                    }
                    if (info.Node != null)
                    {
                        lastElementNode.AppendChild(info.Node);
                    }
                    else
                    {
                        XmlNode bindingNode = xDoc.CreateNode(XmlNodeType.Element, "Binding", DEFAULT_NAMESPACE);
                        lastElementNode.AppendChild(bindingNode);
                        if (!string.IsNullOrEmpty(info.TargetName))
                        {
                            AppendAttribute("TargetPropertyName", info.TargetName, bindingNode);
                        }
                        AppendAttribute("PropertyName", info.PropertyName, bindingNode);
                        AppendAttributes(info.Attributes, bindingNode);
                        if (info.RelativeSource != null)
                        {
                            XmlNode relativeSourceNode = xDoc.CreateNode(XmlNodeType.Element, "RelativeSource", DEFAULT_NAMESPACE);
                            AppendAttributes(info.RelativeSource.Attributes, relativeSourceNode);
                            bindingNode.AppendChild(relativeSourceNode);
                        }
                    }
                }
                return itemsControlNode;

            }
            return null;
        }

        private void AppendAttributes(string[] attributes, XmlNode node)
        {
            foreach (string attr in attributes)
            {
                if (!string.IsNullOrEmpty(attr))
                {
                    //May Contain logical connters if two-way
                    try
                    {


                        int index = attr.IndexOf('=');
                        string key = attr.Substring(0, index);
                        string value = attr.Substring(index + 1, attr.Length - index - 1);
                        AppendAttribute(key, value, node);
                    }
                    catch
                    {
                    }
                }
            }
        }

        private void WriteComment(string comment)
        {
            if (!string.IsNullOrEmpty(comment))
            {
                XmlNode commentNode = xDoc.CreateComment(comment);
                xDoc.DocumentElement.InsertBefore(commentNode, xDoc.DocumentElement.FirstChild);
            }
        }

        private void WriteParserVersion(string version)
        {
            WriteParserVersion(xDoc, version);
        }

        public static void WriteParserVersion(XmlDocument document, string version)
        {
            document.XmlResolver = null;
            XmlProcessingInstruction pi = document.CreateProcessingInstruction("PreParserVersion", version);
            document.DocumentElement.InsertBefore(pi, document.DocumentElement.FirstChild);
        }

        public static bool ContainsParserVersion(string xaml)
        {
            if (CeVersion < 7)
                return xaml.IndexOf("<?PreParserVersion ") >= 0;
            else
                return xaml.IndexOf("<?PreParserVersion v2") >= 0;
        }

        private XmlNode ParseResourceDictionary(XmlNode node)
        {
            //So, there is really nothing to do here.
            //Keep this code around in case we need to do anything
            //for ResourceDictionaries
            return node;
        }

        private XmlNode ParseStyledUserControl(XmlNode node)
        {
            RenameAttribute(node, "Style", "___Style");
            return node;
        }

        private XmlNode ParseItemsControl(XmlNode node)
        {
            XmlNode innerNode = xDoc.CreateNode(XmlNodeType.Element, "ItemsControl", DEFAULT_NAMESPACE);

            while (node.ChildNodes.Count > 0)
            {
                XmlNode removedNode = node.RemoveChild(node.ChildNodes[0]);
                innerNode.AppendChild(removedNode);
            }
            node.AppendChild(innerNode);
            return node;
        }

        private XmlNode ParseBinding(XmlNode node)
        {
            XmlNode bindyNode = node;

            ParseBindingRelativeSource(node, bindyNode);
            HandleBindingToParentProperty(node);

            return node;
        }

        private XmlNode ParseMultiBinding(XmlNode node)
        {
            foreach (XmlNode bindyNode in node.ChildNodes)
            {
                ParseBindingRelativeSource(node, bindyNode);
            }

            node = ParseItemsControl(node);

            HandleBindingToParentProperty(node);
            return node;
        }

        private void ParseBindingRelativeSource(XmlNode node, XmlNode bindNode)
        {
            XmlNode relativeSourceNode = bindNode.Attributes.GetNamedItem("RelativeSource");
            if (relativeSourceNode != null)
            {
                bindNode.Attributes.Remove(relativeSourceNode as XmlAttribute);
                string value = relativeSourceNode.Value;
                var info = new BindingInfo(node);
                info.PropertyName = "RelativeSource";
                info.SetAttributes(value, "{RELATIVESOURCE", "", "Mode", ' ');
                XmlNode subNode = xDoc.CreateNode(XmlNodeType.Element, "RelativeSource", DEFAULT_NAMESPACE);
                AppendAttributes(info.Attributes, subNode);
                bindNode.AppendChild(subNode);
            }
        }

        private void HandleBindingToParentProperty(XmlNode node)
        {
            XmlNode parentNode = node.ParentNode;
            if (parentNode != null)
            {
                string[] items = parentNode.Name.Split('.');
                if (items.Length >= 2)
                {
                    PrependAttribute("PropertyName", items[1], node);
                    XmlNode grandParentNode = parentNode.ParentNode;
                    if (grandParentNode != null && grandParentNode.Name == items[0])
                    {
                        string elementName = null;
                        XmlAttribute name = grandParentNode.Attributes["Name", X_NAMESPACE];
                        if (name == null)
                        {
                            nameCount++;
                            elementName = "___Element" + nameCount.ToString();
                            PrependAttribute("Name", X_NAMESPACE, elementName, grandParentNode);
                        }
                        else
                        {
                            elementName = name.Value;
                        }
                        _NodePostProcessor.Remove(parentNode, grandParentNode);
                        _NodePostProcessor.Remove(node, parentNode);

                        var info = new BindingInfo(grandParentNode, node);
                        info.ElementName = elementName;

                        bindingList.Add(info);
                    }
                }
            }
        }

        private XmlNode ParseUniformGrid(XmlNode node)
        {
            XmlAttribute rows = node.Attributes["Rows"];
            XmlAttribute columns = node.Attributes["Columns"];

            int r = rows != null ? Convert.ToInt32(rows.Value) : 0;
            int c = columns != null ? Convert.ToInt32(columns.Value) : 0;

            if (r <= 0 || c <= 0)
            {
                int count = node.ChildNodes.Cast<XmlNode>().Count(x => x.NodeType == XmlNodeType.Element && x.Name != "UniformGrid.Resources");
                if (r <= 0 && c <= 0)
                {
                    c = (int)Math.Ceiling(Math.Sqrt(count));
                    r = c > 0 ? (count + c - 1) / c : 0;
                }
                else if (r <= 0)
                {
                    r = (count + c - 1) / c;
                }
                else
                {
                    c = (count + r - 1) / r;
                }
            }

            node.Attributes.Remove(rows);
            node.Attributes.Remove(columns);

            int row = 0, col = 0;
            for (int index = 0; index < node.ChildNodes.Count; index++)
            {
                XmlNode child = node.ChildNodes[index];
                if (child.NodeType == XmlNodeType.Element &&
                     child.Name != "UniformGrid.Resources")
                {
                    AppendAttribute("Grid.Row", row.ToString(), child);
                    AppendAttribute("Grid.Column", col.ToString(), child);
                    col++;
                    if (col >= c)
                    {
                        row++;
                        col = 0;
                    }
                }
            }

            XmlNode columnDefinitions = xDoc.CreateNode(XmlNodeType.Element, "Grid.ColumnDefinitions", DEFAULT_NAMESPACE);

            if (node.ChildNodes.Count > 0)
            {
                node.InsertBefore(columnDefinitions, node.ChildNodes[0]);
            }
            else
            {
                node.AppendChild(columnDefinitions);
            }

            for (int i = 0; i < c; i++)
            {
                XmlNode columnDefinition = xDoc.CreateNode(XmlNodeType.Element, "ColumnDefinition", DEFAULT_NAMESPACE);
                columnDefinitions.AppendChild(columnDefinition);
            }

            XmlNode rowDefinitions = xDoc.CreateNode(XmlNodeType.Element, "Grid.RowDefinitions", DEFAULT_NAMESPACE);

            node.InsertBefore(rowDefinitions, columnDefinitions);

            for (int i = 0; i < r; i++)
            {
                XmlNode rowDefinition = xDoc.CreateNode(XmlNodeType.Element, "RowDefinition", DEFAULT_NAMESPACE);
                rowDefinitions.AppendChild(rowDefinition);
            }

            return node;
        }

        private XmlNode ParseTextBlock(XmlNode node)
        {
            XmlAttribute attr = node.Attributes["Background"];
            if (attr != null)
            {
                node.Attributes.Remove(attr);

                if (node.ParentNode != null)
                {
                    XmlNode pop = node.ParentNode;
                    XmlNode border = xDoc.CreateNode(XmlNodeType.Element, "Border", DEFAULT_NAMESPACE);
                    pop.ReplaceChild(border, node);
                    border.AppendChild(node);

                    border.Attributes.Append(attr);
                    //move the dependency properties to the border
                    List<XmlAttribute> toMove = new List<XmlAttribute>();

                    foreach (XmlAttribute xAttr in node.Attributes)
                    {
                        if (xAttr.Name.Contains("."))
                        {
                            toMove.Add(xAttr);
                        }
                    }

                    foreach (XmlAttribute move in toMove)
                    {
                        node.Attributes.Remove(move);
                        border.Attributes.Prepend(move);
                    }
                }
            }


            return node;
        }

        private XmlNode ParseUserControl(XmlNode node)
        {
            if (node.ChildNodes.Count == 1)
            {
                XmlNode child = node.ChildNodes[0];
                if (child.NodeType == XmlNodeType.Element &&
                    child.Name == "Label.Content")
                {
                    if (child.ChildNodes.Count > 0 &&
                       child.ChildNodes[0].NodeType == XmlNodeType.Text)
                    {
                        node.RemoveChild(child);
                        AppendAttribute("___TextContent", child.ChildNodes[0].Value, node);
                    }
                }
                else if (child.NodeType == XmlNodeType.Text)
                {
                    node.RemoveChild(child);
                    AppendAttribute("___TextContent", child.Value, node);
                }
            }
            else
            {
                XmlAttribute attr = node.Attributes["Content"];
                if (attr != null)
                {
                    AppendAttribute("___TextContent", attr.Value, node);
                    node.Attributes.Remove(attr);
                }
            }

            RenameAttribute(node, "Style", "___Style");
            if (node.LocalName == "Button")
            {
                // Remove OpsCommandIndex/OpsCommandNumber when 0 and OpsCommandText/OpsCommandArguments when empty
                for (int i = node.Attributes.Count - 1; i >= 0; i--)
                {
                    XmlAttribute attr = node.Attributes[i];
                    if (attr.Value == "0")
                    {
                        if (attr.Name == "OpsCommandIndex" || attr.Name ==  "OpsCommandNumber")
                        {
                            node.Attributes.RemoveAt(i);
                            continue;
                        }
                    }
                    if (string.IsNullOrEmpty(attr.Value))
                    {
                        if (attr.Name == "OpsCommandText" || attr.Name == "OpsCommandArguments")
                        {
                            node.Attributes.RemoveAt(i);
                        }
                    }
                }
            }

            return node;
        }

        private XmlNode ParseXRControl(XmlNode node)
        {
            if (node.ChildNodes.Count == 1)
            {
                XmlNode child = node.ChildNodes[0];
                if (child.NodeType == XmlNodeType.Text)
                {
                    node.RemoveChild(child);
                    AppendAttribute("Content", child.Value, node);
                }
            }
            return node;
        }

        private XmlNode ParseStyle(XmlNode node)
        {
            node = ParseTargetType(node, true);

            if (_ButtonStyle != null)
            {
                //Remember the Button Style
                if (_ButtonStyles == null)
                {
                    _ButtonStyles = new List<XmlNode>();
                }
                _ButtonStyles.Add(node);

                //Move the Button Resources out of the Style
                XmlNode resources = null;
                foreach (XmlNode child in node.ChildNodes)
                {
                    if (child is XmlElement && child.Name == "Style.Resources")
                    {
                        resources = child;
                        break;
                    }
                }
                if (resources != null)
                {
                    node.RemoveChild(resources);
                    if (resources.HasChildNodes && node.ParentNode != null && node.ParentNode.Name == "ResourceDictionary")
                    {
                        var styleKey = node.Attributes["x:Key"];
                        if (styleKey != null && !string.IsNullOrEmpty(styleKey.Value))
                        {
                            foreach (XmlNode res in resources.ChildNodes)
                            {
                                if (res is XmlElement)
                                {
                                    var resKey = res.Attributes["x:Key"];
                                    if (resKey != null && !string.IsNullOrEmpty(resKey.Value))
                                    {
                                        //get list of resource keys
                                        if (_resourceNames == null)
                                        {
                                            _resourceNames = new Dictionary<string, string>();
                                        }
                                        var oldName = resKey.Value;
                                        resKey.Value = styleKey.Value + "__" + oldName;
                                        _NodePostProcessor.Insert(res, node.ParentNode);
                                        _resourceNames.Add(resKey.Value, oldName);
                                    }
                                }
                            }
                        }
                    }
                }

                //Pull in ButtonStyle 'BaseOn'
                _BasedOnKey = null;
                string basedOnKey = null;
                XmlNode basedOn = null;
                XmlAttribute basedOnAttr = node.Attributes["BasedOn"];
                if (basedOnAttr != null)
                {
                    node.Attributes.Remove(basedOnAttr);

                    if (basedOnAttr.Value != null)
                    {
                        var idx = basedOnAttr.Value.IndexOf(" ", 0);
                        if (idx > 0)
                        {
                            basedOnKey = basedOnAttr.Value.Substring(idx).Trim(new char[] { ' ', '}', '{' });
                            foreach (XmlNode n in _ButtonStyles)
                            {
                                //{StaticResource CESimpleButtonAppBarStyle}
                                if (n is XmlElement)
                                {
                                    var nKey = n.Attributes["x:Key"];
                                    if (nKey != null)
                                    {
                                        if (nKey.Value == basedOnKey)
                                        {
                                            basedOn = n;
                                            _BasedOnKey = nKey;
                                            break;
                                        }
                                    }
                                }
                            }
                        }
                    }
                }

                //Add on properties in BasedOn Button Style.
                if (_BasedOnKey != null && basedOn != null)
                {
                    foreach (XmlNode child in basedOn.ChildNodes)
                    {
                        //<Setter Property="Height" Value="Auto" />
                        if (child is XmlElement && child.Name == "Setter")
                        {
                            XmlAttribute propAttr = child.Attributes["Property"];
                            XmlAttribute valAttr = child.Attributes["Value"];
                            if (propAttr != null)
                            {
                                bool isMissing = false;
                                foreach (XmlNode c in node.ChildNodes)
                                {
                                    if (c is XmlElement && c.Name == "Setter")
                                    {
                                        var cpropAttr = c.Attributes["Property"];
                                        if (cpropAttr != null && cpropAttr.Value == propAttr.Value)
                                        {
                                            isMissing = true;
                                            break;
                                        }
                                    }
                                }
                                if (!isMissing)
                                {
                                    //Copy the Setter from the BasedOn Style
                                    XmlNode newChild = xDoc.CreateNode(XmlNodeType.Element, "Setter", child.NamespaceURI);
                                    AppendAttribute("Property", propAttr.Value, newChild);
                                    if (valAttr != null)
                                    {
                                        AppendAttribute("Value", valAttr.Value, newChild);
                                    }
                                    else
                                    {
                                        newChild.InnerXml = child.InnerXml;
                                    }
                                    node.AppendChild(newChild);
                                }
                            }
                        }
                    }
                }

            }

            return node;
        }

        private XmlNode ParseSetter(XmlNode node)
        {
            if (_ButtonStyle != null)
            {
                XmlAttribute property = node.Attributes["Property"];
                if (property.Value == "Template")
                {
                    property.Value = "__Template";
                    foreach (XmlNode child in node.ChildNodes)
                    {
                        if (child.Name == "Setter.Value" && child.HasChildNodes)
                        {
                            XmlNode templateNode = child.ChildNodes[0];
                            if (templateNode != null && templateNode.Name == "ControlTemplate" && templateNode.HasChildNodes)
                            {
                                XmlNode contentPresenter = null;
                                XmlNode rootBorder = null;
                                XmlNode rootResources = null;
                                XmlNode rootScope = null;
                                foreach (XmlNode c in templateNode.ChildNodes)
                                {
                                    if (c.Name == "Border")
                                    {
                                        rootBorder = c;
                                    }
                                    else if (c.Name == "ControlTemplate.Resources")
                                    {
                                        rootResources = c;
                                    }
                                }

                                if (rootBorder != null)
                                {
                                    XmlNode backgroundSetter = xDoc.CreateNode(XmlNodeType.Element, "Setter", node.NamespaceURI);
                                    AppendAttribute("Property", "Background", backgroundSetter);
                                    XmlNode backgroundBrush = xDoc.CreateNode(XmlNodeType.Element, "Setter.Value", node.NamespaceURI);
                                    backgroundSetter.AppendChild(backgroundBrush);

                                    templateNode.RemoveChild(rootBorder);

                                    foreach (XmlAttribute xa in rootBorder.Attributes)
                                    {
                                        if (string.IsNullOrEmpty(xa.Prefix))
                                        {
                                            XmlNode attrSetter = xDoc.CreateNode(XmlNodeType.Element, "Setter", node.NamespaceURI);
                                            AppendAttribute("Property", xa.Name, attrSetter);
                                            AppendAttribute("Value", xa.Value, attrSetter);
                                            node.ParentNode.AppendChild(attrSetter);
                                        }
                                    }

                                    //Iterate through rootBorder.ChildNodes 
                                    //loking for the Border.BackgroundBrill to inflate the backgroundSetter.
                                    //If we find the contentPresenter while searching, remember it.
                                    foreach (XmlNode borderChild in rootBorder.ChildNodes)
                                    {
                                        if (borderChild.Name == "Border.Background" && borderChild.HasChildNodes)
                                        {
                                            XmlNode backgroundBrushChild = borderChild.ChildNodes[0];
                                            borderChild.RemoveChild(backgroundBrushChild);
                                            backgroundBrush.AppendChild(backgroundBrushChild);
                                            node.ParentNode.AppendChild(backgroundSetter);
                                        }
                                        else if (borderChild.Name == "Border.Resources")
                                        {
                                            rootScope = borderChild;
                                        }
                                        else if (!borderChild.Name.Contains("Border."))
                                        {
                                            //no longer support content in the borders Template.
                                            contentPresenter = borderChild;
                                        }

                                    }
                                }
                                // merge border resources with template resources 
                                if (rootResources != null && rootResources.HasChildNodes)
                                {
                                    templateNode.RemoveChild(rootResources);
                                    if (rootBorder != null)
                                    {
                                        if (rootScope == null)
                                        {
                                            rootScope = xDoc.CreateNode(XmlNodeType.Element, "Border.Resources", rootBorder.NamespaceURI);
                                            rootBorder.AppendChild(rootScope);
                                        }
                                        while (rootResources.ChildNodes.Count > 0)
                                        {
                                            var resource = rootResources.ChildNodes[0];
                                            rootResources.RemoveChild(resource);
                                            rootScope.AppendChild(resource);
                                        }
                                    }
                                }
                                if (contentPresenter != null)
                                {
                                    if (rootBorder == null)
                                    {
                                        throw new NullReferenceException();
                                    }
                                    rootBorder.RemoveChild(contentPresenter);
                                    if (contentPresenter.Name == "ContentPresenter")
                                    {
                                        //In Xaml Merge we would rip this out, 
                                        //now no need for OPS to process this.
                                        node.ParentNode.RemoveChild(node);
                                    }
                                    else
                                    {
                                        node.RemoveChild(child); //done manipulating childNode
                                        //<Setter.Value>
                                        //  <ControlTemplate>
                                        //    <Border BorderThickness="...">
                                        //      <Label Style="{StaticResource CELabelStyle}" />
                                        //    </Border>
                                        //  </ControlTemplate>
                                        //</Setter.Value>
                                        //We need to convert this to
                                        //<Setter Property="__Template" Value="{StaticResource CELabelStyle}" />
                                        //This allows us to not have to decend the Style.Resources section to the fullest
                                        //and keeps the Value for a Setter as a global string.
                                        //
                                        string style = contentPresenter.OuterXml;
                                        if (!style.Contains("CheckMiAvailability"))
                                        {
                                            bool value = true;

                                            XRXmlParser p = new XRXmlParser(ref style, value);
                                            value = p.GetParsedText(out style);
                                            AppendAttribute("Value", style.Replace("'", ""), node);
                                            //add a boolean element to indicate
                                            if (value)
                                            {
                                                XmlNode bindingMarkup = xDoc.CreateNode(XmlNodeType.Element, "Setter", node.NamespaceURI);
                                                AppendAttribute("Property", "HasBindings", bindingMarkup);
                                                AppendAttribute("Value", value.ToString(), bindingMarkup);
                                                node.ParentNode.AppendChild(bindingMarkup);
                                            }
                                        }
                                        else
                                        {
                                            node.ParentNode.RemoveChild(node);
                                        }
                                    }
                                }
                                else
                                {
                                    node.ParentNode.RemoveChild(node);
                                }
                            }
                        }
                    }
                }//done manipulating childNode
                else if (property.Value == "FontSize")
                {
                    XmlAttribute val = node.Attributes["Value"];
                    if (val != null)
                    {
                        // Grab the fontsize to use. 
                        _ButtonStyleFontSize = val.Value;
                    }

                }
            }
            return node;
        }

        private XmlNode ParseControlTemplate(XmlNode node)
        {
            node = ParseTargetType(node, false);
            CommentChildNode(node, "ControlTemplate.Resources");
            return node;
        }

        private XmlNode ParseTargetType(XmlNode node, bool isStyle)
        {
            XmlAttribute target = node.Attributes["TargetType"];
            XmlAttribute key = node.Attributes["x:Key"];
            if (target != null)
            {
                if (target.Value == "TabItem")
                {
                    target.Value = "RadioButton";
                    node.InnerXml = node.InnerXml.Replace("{TemplateBinding Header}", "{TemplateBinding Content}");
                }
                else if (target.Value == "TabControl")
                {
                    target.Value = "ItemsControl";
                }
                else if (target.Value == "mcontrol:Button" || target.Value == "Button" && key != null && key.Value.IndexOf("CE") == 0)
                {
                    target.Value = "ElmetorButton";
                    if (isStyle)
                    {
                        _ButtonStyle = node;
                    }
                }

            }
            return node;
        }

        private XmlNode ParseTabPanel(XmlNode node)
        {
            XmlAttribute isItemsHost = node.Attributes["IsItemsHost"];
            if (isItemsHost != null)
            {
                if (isItemsHost.Value.ToUpper() == "TRUE")
                {
                    AppendAttribute("Items", "{TemplateBinding Items}", node);
                }
                node.Attributes.Remove(isItemsHost);
            }
            return node;
        }

        private XmlNode ParseContentPresenter(XmlNode node)
        {
            XmlAttribute contentSource = node.Attributes["ContentSource"];
            if (contentSource != null)
            {
                node.Attributes.Remove(contentSource);
            }
            return node;
        }

        private void CommentChildNode(XmlNode node, string childNodeName)
        {
            CommentChildNode(node, childNodeName, null);
        }

        private void CommentChildNode(XmlNode node, string childNodeName, IList<string> excludeList)
        {
            bool allStartingWith = childNodeName.EndsWith(":*");
            string selector = null;
            if (allStartingWith)
            {
                selector = childNodeName.Substring(0, childNodeName.Length - 1);
            }
            List<XmlNode> nodeList = new List<XmlNode>();

            foreach (XmlNode child in node.ChildNodes)
            {
                if (allStartingWith)
                {
                    if (child.Name.StartsWith(selector) &&
                        (excludeList == null || !excludeList.Contains(child.Name)))
                    {
                        nodeList.Add(child);
                    }
                }
                else if (child.Name == childNodeName)
                {
                    nodeList.Add(child);
                }
            }

            foreach (XmlNode comment in nodeList)
            {
                _NodePostProcessor.Remove(comment, node);
            }
        }

        private XmlNode ParseElmetorGrid(XmlNode node)
        {
            XmlNode newGrid = xDoc.CreateNode(XmlNodeType.Element, "Grid", DEFAULT_NAMESPACE);

            AppendAttribute("xmlns", DEFAULT_NAMESPACE, newGrid);
            AppendAttribute("xmlns:mcontrol", OPS_NAMESPACE, newGrid);

            XmlAttribute rows = node.Attributes["Rows"];
            XmlAttribute columns = node.Attributes["Columns"];

            int r = Convert.ToInt32(rows.Value);
            int c = Convert.ToInt32(columns.Value);

            foreach (XmlAttribute xa in node.Attributes)
            {
                if (xa.LocalName != "Rows" &&
                    xa.LocalName != "Columns" &&
                    xa.LocalName != "DefaultElementRows" &&
                    xa.LocalName != "DefaultElementColumns" &&
                    xa.LocalName != "BackgroundImage" &&
                    xa.LocalName != "InputMethod.IsInputMethodEnabled" &&
                    !xa.Name.Contains("xmlns"))
                {
                    AppendAttribute(xa.LocalName, xa.Value.Replace("av:", ""), newGrid);
                }
            }

            if (c > 0)
            {
                XmlNode columnDefinitions = xDoc.CreateNode(XmlNodeType.Element, "Grid.ColumnDefinitions", DEFAULT_NAMESPACE);
                newGrid.AppendChild(columnDefinitions);
                for (int i = 0; i < c; i++)
                {
                    XmlNode columnDefinition = xDoc.CreateNode(XmlNodeType.Element, "ColumnDefinition", DEFAULT_NAMESPACE);
                    columnDefinitions.AppendChild(columnDefinition);
                }
            }

            if (r > 0)
            {
                XmlNode rowDefinitions = xDoc.CreateNode(XmlNodeType.Element, "Grid.RowDefinitions", DEFAULT_NAMESPACE);
                newGrid.AppendChild(rowDefinitions);
                for (int i = 0; i < r; i++)
                {
                    XmlNode rowDefinition = xDoc.CreateNode(XmlNodeType.Element, "RowDefinition", DEFAULT_NAMESPACE);
                    rowDefinitions.AppendChild(rowDefinition);
                }
            }

            foreach (XmlNode child in node.ChildNodes)
            {
                if (child.NodeType == XmlNodeType.Element &&
                     child.Name != "ElmetorGrid.ColumnDefinitions" &&
                     child.Name != "ElmetorGrid.RowDefinitions")
                {
                    XmlNode maybeRenamed = null;
                    if (child.NamespaceURI == OPS_NAMESPACE)
                    {
                        maybeRenamed = xDoc.CreateNode(XmlNodeType.Element, "mcontrol:" + child.LocalName, OPS_NAMESPACE);
                    }
                    else
                    {
                        maybeRenamed = xDoc.CreateNode(XmlNodeType.Element, child.LocalName, child.NamespaceURI);
                    }
                    foreach (XmlAttribute xa in child.Attributes)
                    {
                        if (IsValidAttribute(xa))
                        {
                            AppendAttribute(xa.LocalName, xa.Value.Replace("av:", ""), maybeRenamed);
                        }
                    }

                    while (child.ChildNodes.Count > 0)
                    {
                        XmlNode removedNode = child.ChildNodes[0];
                        child.RemoveChild(removedNode);
                        maybeRenamed.AppendChild(removedNode);
                    }

                    newGrid.AppendChild(maybeRenamed);
                }
            }

            _NodePostProcessor.Replace(node, newGrid, node.ParentNode);
            return newGrid;
        }

        private XmlNode ParseBackgroundPanel(XmlNode node)
        {

            List<XmlAttribute> toMove = new List<XmlAttribute>();

            foreach (XmlAttribute xAttr in node.Attributes)
            {
                if (xAttr.LocalName == "CornerRadius" ||
                   xAttr.LocalName == "Background" ||
                   xAttr.LocalName == "BorderBrush")
                {
                    toMove.Add(xAttr);
                }
            }

            XmlNode border = xDoc.CreateNode(XmlNodeType.Element, "Border", DEFAULT_NAMESPACE);
            foreach (XmlAttribute move in toMove)
            {
                node.Attributes.Remove(move);
                border.Attributes.Append(move);
            }
            node.AppendChild(border);
            return node;
        }

        private bool IsValidAttribute(XmlAttribute xa)
        {
            //We are not going to support the following from prolog concept
            //visualstatebehavior.visualstatebehavior
            //performlayoutafterstateapplied
            //we also don't care about mcontrol: prefixed items.
            string aname = xa.LocalName;
            return aname != "InputMethod.IsInputMethodEnabled" &&
                aname != "AutomationProperties.AutomationId" &&
                aname != "space";
        }

        private XmlNode ParseTranslatedEntryManager(XmlNode node)
        {
            XmlNode translatedEntryManager = null;
            XmlNode translatedEntryCollection = null;
            foreach (XmlNode child in node.ChildNodes)
            {
                if (child.LocalName == "TranslatedEntryCollection")
                {
                    translatedEntryCollection = child;
                    break;
                }
            }

            if (translatedEntryCollection != null)
            {
                XmlNode parent = node.ParentNode;

                if (parent.Prefix == "mcontrol")
                {
                    StringBuilder buff = new StringBuilder();
                    foreach (XmlNode child in translatedEntryCollection.ChildNodes)
                    {
                        string labelNumber = null;
                        string label = null;
                        if (child.NodeType == XmlNodeType.Element)
                        {
                            foreach (XmlAttribute attr in child.Attributes)
                            {
                                if (attr.Name == "LanguageObjNumber")
                                {
                                    labelNumber = attr.Value;
                                }
                                else if (attr.Name == "Text")
                                {
                                    label = attr.Value;
                                }
                            }
                            if (!string.IsNullOrEmpty(labelNumber) && !string.IsNullOrEmpty(label))
                            {
                                buff.Append(labelNumber);
                                buff.Append("|");
                                buff.Append(label.Replace("|", "&_PIPE_").Replace("*", "&_STAR_"));
                                buff.Append("*");
                            }
                        }
                    }
                    AppendAttribute("LangIdsAndText", buff.ToString(), parent);

                    _NodePostProcessor.Replace(node, translatedEntryManager, parent);
                    return node;
                }
                else
                {
                    XmlNode itemsControl = xDoc.CreateNode(XmlNodeType.Element, "ItemsControl", DEFAULT_NAMESPACE);
                    foreach (XmlNode child in translatedEntryCollection.ChildNodes)
                    {
                        if (child.NodeType == XmlNodeType.Element)
                        {
                            XmlNode n = xDoc.CreateNode(XmlNodeType.Element, "mcontrol:" + child.LocalName, OPS_NAMESPACE);
                            foreach (XmlAttribute xa in child.Attributes)
                            {
                                if (IsValidAttribute(xa))
                                {
                                    AppendAttribute(xa.LocalName, xa.Value.Replace("av:", ""), n);
                                }
                            }
                            itemsControl.AppendChild(n);
                        }
                    }

                    translatedEntryManager = xDoc.CreateNode(XmlNodeType.Element, node.LocalName, DEFAULT_NAMESPACE);
                    translatedEntryManager.AppendChild(itemsControl);
                }
            }
            if (translatedEntryManager != null)
            {
                _NodePostProcessor.Replace(node, translatedEntryManager, node.ParentNode);
            }
            return translatedEntryManager ?? node;
        }

        private XmlNode ParseButtonCollection(XmlNode node)
        {
            XmlNode buttonCollection = ParseButtonCollectionInternal(node);
            _NodePostProcessor.Replace(node, buttonCollection, node.ParentNode);
            return buttonCollection;
        }

        private XmlNode ParseButtonCollectionInternal(XmlNode node)
        {
            XmlNode buttonCollection = xDoc.CreateNode(XmlNodeType.Element, node.LocalName, DEFAULT_NAMESPACE);
            XmlNode itemsControl = null;
            foreach (XmlNode child in node.ChildNodes)
            {
                if (child.LocalName == "ItemsControl")
                {
                    itemsControl = child;
                    break;
                }
            }

            if (itemsControl != null)
            {
                XmlNode opsItemsControl = xDoc.CreateNode(XmlNodeType.Element, "ItemsControl", DEFAULT_NAMESPACE);
                foreach (XmlNode child in itemsControl.ChildNodes)
                {
                    if (child.NodeType == XmlNodeType.Element)
                    {
                        XmlNode button = xDoc.CreateNode(XmlNodeType.Element, "mcontrol:" + child.LocalName, OPS_NAMESPACE);
                        foreach (XmlAttribute xa in child.Attributes)
                        {
                            if (IsValidAttribute(xa))
                            {
                                AppendAttribute(xa.LocalName, xa.Value.Replace("av:", ""), button);
                            }
                        }

                        foreach (XmlNode btnChild in child.ChildNodes)
                        {
                            if (btnChild.LocalName == "TranslatedEntryManager.TranslatedEntryList")
                            {
                                child.RemoveChild(btnChild);
                                button.AppendChild(btnChild);
                            }
                        }
                        foreach (XmlNode btnChild in child.ChildNodes)
                        {
                            //Recursive for ButtonCollections within ButtonCollections
                            if (btnChild.LocalName == "Button.ButtonCollection")
                            {
                                child.RemoveChild(btnChild);
                                button.AppendChild(btnChild);
                                ParseButtonCollectionInternal(btnChild);
                            }
                        }



                        opsItemsControl.AppendChild(button);
                    }
                }
                buttonCollection.AppendChild(opsItemsControl);
            }
            return buttonCollection;
        }

        private XmlNode ParseStatusBar(XmlNode node)
        {
            XmlNode statusBarResources = null;
            XmlNode statusBarDefaultElements = null;

            foreach (XmlNode child in node.ChildNodes)
            {
                if (child.LocalName == "StatusBar.Resources")
                {
                    statusBarResources = child;
                }
                else if (child.LocalName == "StatusBar.DefaultStatusBarElements")
                {
                    statusBarDefaultElements = child;
                }
            }

            if (statusBarResources != null)
            {
                for (int i = statusBarResources.ChildNodes.Count - 1; i >= 0; i--)
                {
                    XmlNode resource = statusBarResources.ChildNodes[i];
                    if (resource.NamespaceURI == DESIGN_NAMESPACE)
                    {
                        statusBarResources.RemoveChild(resource);
                    }
                }
                if (statusBarResources.ChildNodes.Count == 0)
                {
                    node.RemoveChild(statusBarResources);
                }
            }

            if (statusBarDefaultElements != null)
            {
                for (int i = statusBarDefaultElements.ChildNodes.Count - 1; i >= 0; i--)
                {
                    XmlNode statusBarElement = statusBarDefaultElements.ChildNodes[i];
                    if (statusBarElement.LocalName == "StatusBarElement")
                    {
                        RenameNode(statusBarElement, statusBarElement.Name + "CF", CFG_NAMESPACE);
                    }
                }
                ParseItemsControl(statusBarDefaultElements);
            }
            return node;
        }

        private XmlNode ParsePeriodSelectionLookup(XmlNode node)
        {
            XmlNode periodSelections = null;
            foreach (XmlNode child in node.ChildNodes)
            {
                if (child.LocalName == "PeriodSelectionLookup.PeriodSelections")
                {
                    periodSelections = child;
                }
            }
            if (periodSelections != null)
            {
                ParseItemsControl(periodSelections);
            }
            return node;
        }

        private XmlNode ParseShiftSelectionLookup(XmlNode node)
        {
            XmlNode shiftSelections = null;
            foreach (XmlNode child in node.ChildNodes)
            {
                if (child.LocalName == "ShiftSelectionLookup.ShiftSelections")
                {
                    shiftSelections = child;
                }
            }
            if (shiftSelections != null)
            {
                ParseItemsControl(shiftSelections);
            }
            return node;
        }

        private XmlNode ParseFunctionBar(XmlNode node)
        {
            XmlNode functionItems = null;
            foreach (XmlNode child in node.ChildNodes)
            {
                if (child.LocalName == "FunctionBar.Items")
                {
                    functionItems = child;
                }
            }
            if (functionItems != null)
            {
                ParseItemsControl(functionItems);
            }
            return node;
        }

        private XmlNode ParseNavigationBar(XmlNode node)
        {
            XmlNode navResources = null;

            foreach (XmlNode child in node.ChildNodes)
            {
                if (child.LocalName == "UserControl.Resources")
                {
                    navResources = child;
                }
            }

            if (navResources != null)
            {
                // Just remove the whole section because we don't use them right now,
                // but leaving them in can send garbage to TranslatedEntryManager
                // however, removing this section wasn't breaking anything and we're
                // not doing anything with it.
                node.RemoveChild(navResources);
            }

            return node;
        }

        private XmlNode RemoveUnsupportedAttributes(XmlNode node, string name)
        {
            XmlAttribute xa = node.Attributes[name];
            if (xa != null && !IsInOpsUiNamespace(node))
            {
                node.Attributes.Remove(xa);
            }
            return node;
        }

        private bool IsInOpsUiNamespace(XmlNode node)
        {
            string ns = node.GetNamespaceOfPrefix(node.Prefix);
            return ns != null && ns.ToUpper().IndexOf("ELMETOR.OPSUI.CONTROLS") >= 0;
        }

        private XmlNode RenameNode(XmlNode e, string newName)
        {
            return RenameNode(e, newName, DEFAULT_NAMESPACE);
        }

        private XmlNode RenameNode(XmlNode e, string newName, string nameSpace)
        {
            XmlNode newNode = xDoc.CreateNode(XmlNodeType.Element, newName, nameSpace);
            while (e.HasChildNodes)
            {
                newNode.AppendChild(e.FirstChild);
            }
            XmlAttributeCollection theAttributes = e.Attributes;
            while (theAttributes.Count > 0)
            {
                newNode.Attributes.Append(theAttributes[0]);
            }
            e.ParentNode.ReplaceChild(newNode, e);

            return newNode;
        }
        private XmlAttribute RenameAttribute(XmlNode node, string oldName, string newName)
        {
            XmlAttribute newAttr = null;
            XmlNode att = node.Attributes.GetNamedItem(oldName);
            if (att != null && att.NodeType == XmlNodeType.Attribute)
            {
                var xAtt = att as XmlAttribute;
                if (xAtt == null)
                {
                    throw new NullReferenceException();
                }
                node.Attributes.Remove(xAtt);
                newAttr = CreateAttribute(newName);
                newAttr.Value = xAtt.Value;
                node.Attributes.Append(newAttr);
            }
            return newAttr;
        }

        private XmlAttribute CreateAttribute(string name)
        {
            return xDoc.CreateAttribute(name.Trim());
        }

        private XmlAttribute CreateAttribute(string name, string nameSpace)
        {
            return xDoc.CreateAttribute(name.Trim(), nameSpace.Trim());
        }

        private void AppendAttribute(string name, string value, XmlNode root)
        {
            XmlAttribute attr = CreateAttribute(name);
            attr.Value = value.Trim();
            root.Attributes.Append(attr);
        }

        private void AppendAttribute(string name, string nameSpace, string value, XmlNode root)
        {
            XmlAttribute attr = CreateAttribute(name, nameSpace);
            attr.Value = value;
            root.Attributes.Append(attr);
        }

        private void PrependAttribute(string name, string value, XmlNode root)
        {
            XmlAttribute attr = CreateAttribute(name);
            attr.Value = value;
            root.Attributes.Prepend(attr);
        }

        private void PrependAttribute(string name, string nameSpace, string value, XmlNode root)
        {
            XmlAttribute attr = CreateAttribute(name, nameSpace);
            attr.Value = value;
            root.Attributes.Prepend(attr);
        }

        #endregion Private Methods

        #region Private Classes

        private class CacheItem
        {
            public string Xaml;
            public string Bindings;
            public bool HasBindings;

            public CacheItem()
            {
            }
        }

        #endregion

    }
}
