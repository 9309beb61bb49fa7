using System;
using System.Collections.Generic;
using System.Xml;

namespace Elmetor.PosCore.Extensions
{
    /// <summary>
    /// One data binding lifted out of XAML: the element it targets, the property, and either the
    /// binding element itself (Node) or the key=value pairs of a {Binding ...} markup extension.
    /// </summary>
    public class BindingInfo
    {
        /// <summary>A binding written as markup on an attribute of element.</summary>
        public BindingInfo(XmlNode element)
        {
            Element = element;
            Attributes = new string[0];
        }

        /// <summary>A binding written as a Binding element (bindingNode) under element.</summary>
        public BindingInfo(XmlNode element, XmlNode bindingNode)
            : this(element)
        {
            Node = bindingNode;
        }

        public XmlNode Element { get; private set; }

        public XmlNode Node { get; private set; }

        public string ElementName { get; set; }

        public string PropertyName { get; set; }

        public string TargetName { get; set; }

        /// <summary>The "key=value" pairs of the markup extension.</summary>
        public string[] Attributes { get; private set; }

        public BindingInfo RelativeSource { get; private set; }

        /// <summary>Reads "{Binding ...}": a leading unnamed value is the Path.</summary>
        public void SetAttributes(string value)
        {
            SetAttributes(value, "{BINDING", "", "Path", ',');
        }

        /// <summary>
        /// Reads the markup extension in value that starts with markup (compared without case):
        /// its parts, split at separator or ',' outside nested braces, become "key=value" pairs,
        /// keys prefixed with keyPrefix; an unnamed part is given defaultKey. A nested
        /// {RelativeSource ...} becomes RelativeSource.
        /// </summary>
        public void SetAttributes(string value, string markup, string keyPrefix, string defaultKey, char separator)
        {
            string body = value.Trim();
            if (body.StartsWith(markup, StringComparison.OrdinalIgnoreCase))
                body = body.Substring(markup.Length);
            else if (body.StartsWith("{"))
                body = body.Substring(1);
            if (body.EndsWith("}"))
                body = body.Substring(0, body.Length - 1);

            List<string> attributes = new List<string>();
            foreach (string part in Split(body, separator))
            {
                int equals = part.IndexOf('=');
                int brace = part.IndexOf('{');
                if (equals < 0 || (brace >= 0 && brace < equals))
                {
                    attributes.Add(keyPrefix + defaultKey + "=" + part);
                    continue;
                }
                string key = part.Substring(0, equals).Trim();
                string val = part.Substring(equals + 1).Trim();
                if (key.Equals("RelativeSource", StringComparison.OrdinalIgnoreCase) && val.StartsWith("{"))
                {
                    RelativeSource = new BindingInfo(Element);
                    RelativeSource.SetAttributes(val, "{RELATIVESOURCE", "", "Mode", ' ');
                    continue;
                }
                attributes.Add(keyPrefix + key + "=" + val);
            }
            Attributes = attributes.ToArray();
        }

        private static IEnumerable<string> Split(string body, char separator)
        {
            int depth = 0, start = 0;
            for (int i = 0; i <= body.Length; i++)
            {
                char c = i < body.Length ? body[i] : ',';
                if (c == '{')
                    depth++;
                else if (c == '}')
                    depth--;
                else if (depth == 0 && (c == ',' || c == separator))
                {
                    string part = body.Substring(start, i - start).Trim();
                    if (part.Length > 0)
                        yield return part;
                    start = i + 1;
                }
            }
        }
    }
}
