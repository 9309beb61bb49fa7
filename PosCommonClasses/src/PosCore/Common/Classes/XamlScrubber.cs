/*
 * Removes from a XAML string the elements and attributes that the type lookup cannot account for,
 * and counts what it removed. Scrub parses the text, FindNamespaces reads the root element's xmlns
 * declarations into prefix maps, and ProcessNode then walks the elements depth first. Each element
 * name becomes a dotted "namespace.Type" key for TypeSage, and unwanted attributes are dropped. A
 * child whose processing fails is removed by its parent. GetResultsText formats the counters after
 * a call to Scrub.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Xml;
using System.IO;
using Elmetor.Portability;

namespace Elmetor.PosCore.Common.Classes
{
	public class XamlScrubber
	{
		private const string _XamlSchema = "http://schemas.microsoft.com/winfx/2006/xaml/presentation";
		private const string _XamlLanguageSchema = "http://schemas.microsoft.com/winfx/2006/xaml";

		/// <summary>
		/// CLR namespace from the root's plain xmlns attribute, used for element names without a
		/// prefix.
		/// </summary>
		private string _DefaultNamespace = string.Empty;
		/// <summary>
		/// Prefixes bound to the presentation and language schemas; they stay empty when the root
		/// does not declare them.
		/// </summary>
		private string _XamlNamespace = string.Empty;
		private string _XamlLanguageNamespace = string.Empty;
		/// <summary>
		/// Maps each other declared prefix to its CLR namespace.
		/// </summary>
		private Dictionary<string, string> _Namespaces = new Dictionary<string, string>();

		private UniqueSet<XmlNode> _XmlNodesToIgnore = new UniqueSet<XmlNode>();

		/// <summary>
		/// Keyed by the name of each removed element, counting how often it was removed.
		/// </summary>
		private Dictionary<string, int> _UnknownTypes = new Dictionary<string, int>();
		/// <summary>
		/// Keyed "Element:attribute", for example "Panel:Tag", counting each removal.
		/// </summary>
		private Dictionary<string, int> _UnknownProperties = new Dictionary<string, int>();

		/// <summary>
		/// Each removed attribute or element adds one, and Scrub reserializes the document only
		/// when this is above zero.
		/// </summary>
		private int _ChangesCount = 0;

		public bool ChangesMade
		{
			get { return _ChangesCount > 0; }
		}

		public string ScrubbedXaml { get; private set; }
		public bool Successful { get; private set; }

		public IDictionary<string, int> UnknownTypes
		{
			get { return _UnknownTypes; }
		}

		public IDictionary<string, int> UnknownProperties
		{
			get { return _UnknownProperties; }
		}

		public string GetResultsText()
		{
			var text = new StringBuilder();
			if (ChangesMade)
			{
				text.AppendFormat("Changes made to XAML:");
				text.AppendLine();

				if (UnknownTypes.Count > 0)
				{
					text.AppendLine("Unknown types:");
					foreach (var uType in UnknownTypes)
					{
						text.AppendFormat("   {0} : {1} occurences", uType.Key, uType.Value);
						text.AppendLine();
					}
				}

				if (UnknownProperties.Count > 0)
				{
					text.AppendLine("Unknown properties:");
					foreach (var uProperty in UnknownProperties)
					{
						text.AppendFormat("   {0} : {1} occurences", uProperty.Key, uProperty.Value);
						text.AppendLine();
					}
				}
			}
			else
			{
				text.AppendFormat("No changes made to XAML:");
			}

			return text.ToString();
		}

		public bool Scrub(string xaml)
		{
			// With a null resolver the parser does not fetch external resources; LoadXml throws on
			// malformed input.
			var xmlDocument = new XmlDocument { XmlResolver = null };
			xmlDocument.LoadXml(xaml);

			// Must run before the walk, which reads the prefix maps. Maps and counters are fields
			// that are never cleared, so a reused instance carries results from earlier calls.
			FindNamespaces(xmlDocument.DocumentElement);
			Successful = ProcessNode(xmlDocument.DocumentElement);

			// With no removals the input string is returned verbatim, keeping its formatting;
			// otherwise the edited document is written back with indentation.
			if (_ChangesCount > 0)
			{
				var resultText = new StringBuilder();
				using (StringWriter writer = new StringWriter(resultText))
				{
					var xmlTextWriter = new XmlTextWriter(writer);
					xmlTextWriter.Formatting = Formatting.Indented;
					xmlDocument.WriteTo(xmlTextWriter);
					ScrubbedXaml = resultText.ToString();
				}
			}
			else
			{
				ScrubbedXaml = xaml;
			}

			return Successful;
		}

		#region | Private Methods |
		
		/// <summary>
		/// The finally block restores the depth counter even if processing throws.
		/// </summary>
		private bool ProcessNode(XmlNode xmlNode)
		{
			Log("[{0}]", xmlNode.Name);
			try
			{
				indent++;
				return DoProcessNode(xmlNode);
			}
			finally
			{
				indent--;
				Log("[/{0}]", xmlNode.Name);
			}
		}

		private int indent;
		/// <summary>
		/// Returns false when the prefix is unknown or TypeSage has no data for the type; the
		/// caller then removes this element.
		/// </summary>
		private bool DoProcessNode(XmlNode xmlNode)
		{
			string prefix;
			string middle;
			SplitNodeName(xmlNode.Name, out prefix, out middle, ':');

			string namespaceText;
			string name;
			// For a property element such as "Button.Content", the lookup uses the owning type
			// "Button"; with no dot, the swap below makes the whole name the type.
			SplitNodeName(middle, out namespaceText, out name, '.');
			if (namespaceText.Length == 0)
			{
				namespaceText = name;
				name = string.Empty;
			}

			middle = null;

			string ns;
			// Example: default namespace "Foo.Ui" and element "Panel" give the key "Foo.Ui.Panel".
			if (prefix.Length == 0)
			{
				ns = string.Format("{0}.{1}", _DefaultNamespace, namespaceText);
			}
			else if (_Namespaces.ContainsKey(prefix))
			{
				ns = string.Format("{0}.{1}", _Namespaces[prefix], namespaceText);
			}
			else if (prefix == _XamlNamespace || prefix == _XamlLanguageNamespace || prefix == "assembly")
			{
				ns = null;
			}
			else
			{
				Log("Invalid namespace encountered: {0}", prefix);
				return false;
			}

			if (ns != null)
			{
				var typeData = TypeSage.GetTypeData(ns);
				if (typeData == null)
					return false;

				var badAttributes = new List<XmlNode>();
				// Removals are gathered first and applied after the loop, so the collection is not
				// changed while it is being enumerated.
				foreach (XmlAttribute xmlAttribute in xmlNode.Attributes)
				{
					// A "{x:Null}" value is removed. xmlns declarations and XAML-prefixed
					// attributes are kept. Any other attribute is kept only if it names a
					// dependency property of the type.
					bool remove = false;
					if (xmlAttribute.Value == "{x:Null}")
						remove = true;
					else if (xmlAttribute.Name.StartsWith("xmlns"))
						remove = false;
					else if (IsXamlNamespace(xmlAttribute))
						remove = false;
					else if (typeData.PropertyExists(xmlAttribute.Name))
					{
						if (!typeData.IsDependencyProperty(xmlAttribute.Name))
							remove = true;
					}
					else
					{
						if (!typeData.PropertyExists(xmlAttribute.Name))
							remove = true;
					}

					if (remove)
					{
						badAttributes.Add(xmlAttribute);
						Log("removing attribute [{0}]", xmlAttribute.Name);
					}
				}

				foreach (XmlAttribute xmlAttribute in badAttributes)
				{
					string key = string.Format("{0}:{1}", xmlNode.Name, xmlAttribute.Name);
					if (!_UnknownProperties.ContainsKey(key))
						_UnknownProperties.Add(key, 0);
					_UnknownProperties[key]++;

					_ChangesCount++;
					xmlNode.Attributes.Remove(xmlAttribute);
				}
			}

			// Only element children are walked; text and comment nodes are left as they are.
			var badNodes = new List<XmlNode>();
			foreach (XmlNode childNode in xmlNode.ChildNodes)
			{
				if (childNode.NodeType != XmlNodeType.Element)
					continue;
				if (!ProcessNode(childNode))
					badNodes.Add(childNode);
			}

			foreach (var xmlNodeChild in badNodes)
			{
				if (!_UnknownTypes.ContainsKey(xmlNodeChild.Name))
					_UnknownTypes.Add(xmlNodeChild.Name, 0);
				_UnknownTypes[xmlNodeChild.Name]++;

				_ChangesCount++;
				xmlNode.RemoveChild(xmlNodeChild);
				Log("removing node [{0}]", xmlNodeChild.Name);
			}
			// True even when children were removed, since failure only concerns this element
			// itself.
			return true;
		}

		/// <summary>
		/// Splits at the first separator, so "x:Key" gives "x" and "Key". A missing separator, or
		/// one at index zero, gives an empty left part and the whole text on the right.
		/// </summary>
		private void SplitNodeName(string text, out string leftText, out string rightText, char separator)
		{
			int i = text.IndexOf(separator);
			if (i > 0)
			{
				leftText = text.Substring(0, i);
				rightText = text.Substring(i + 1, (text.Length - i) - 1);
				return;
			}

			leftText = string.Empty;
			rightText = text;
		}

		private bool IsXamlNamespace(XmlNode node)
		{
			int i = node.Name.IndexOf(':');
			if (i > 0)
			{
				string prefix = node.Name.Substring(0, i);
				return prefix == _XamlNamespace || prefix == _XamlLanguageNamespace;
			}
			// An unprefixed attribute counts as XAML only when neither XAML prefix was declared.
			return _XamlNamespace.Length == 0 && _XamlLanguageNamespace.Length == 0;
		}

		/// <summary>
		/// Reads only the given element's attributes, so declarations on nested elements are not
		/// seen.
		/// </summary>
		private void FindNamespaces(XmlNode xmlElement)
		{
			foreach (XmlAttribute xmlAttribute in xmlElement.Attributes)
			{
				var key = xmlAttribute.Name;
				if (key == "xmlns")
				{
					// The first characters, as many as this prefix has, are dropped without
					// checking them, and the text up to the first ';' is kept.
					const string clr = "clr-namespace:";
					string value = xmlAttribute.Value.Substring(clr.Length);
					int i = value.IndexOf(';');
					if (i > 0)
						value = value.Substring(0, i);
					_DefaultNamespace = value;
					continue;
				}

				if (key.StartsWith("xmlns:"))
				{
					var parts = Split(key, ':');
					// Only keys with exactly one colon, such as "xmlns:local", are mapped.
					if (parts.Length == 2)
					{
						var token = parts[1];
						if (xmlAttribute.Value == _XamlSchema)
							_XamlNamespace = token;
						else if (xmlAttribute.Value == _XamlLanguageSchema)
							_XamlLanguageNamespace = token;
						else
						{
							// Example: "clr-namespace:Foo.Bar;assembly=Foo" becomes "Foo.Bar"; a
							// later declaration of the same prefix overwrites the earlier one.
							const string clrPrefix = "clr-namespace:";
							string nsValue = xmlAttribute.Value;
							if (nsValue.StartsWith(clrPrefix))
								nsValue = nsValue.Substring(clrPrefix.Length);
							int j = nsValue.IndexOf(';');
							if (j > 0)
								nsValue = nsValue.Substring(0, j);
							_Namespaces[token] = nsValue;
						}
					}
				}
			}
		}

		private string[] Split(string text, char ch)
		{
			return text.Split(ch);
		}

		#endregion | Private Methods |

		#region "Debug"

		private void Log(string fmt, params object[] args)
		{
		}
		
		#endregion

	}
}
