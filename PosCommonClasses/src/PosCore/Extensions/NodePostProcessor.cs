using System;
using System.Collections.Generic;
using System.Xml;

namespace Elmetor.PosCore.Extensions
{
    /// <summary>
    /// Collects changes to an XML tree while it is being walked and applies them, in the order
    /// given, when Run is called.
    /// </summary>
    public class NodePostProcessor
    {
        private readonly List<Action> _changes = new List<Action>();

        /// <summary>Removes node from parent.</summary>
        public void Remove(XmlNode node, XmlNode parent)
        {
            _changes.Add(() =>
            {
                if (node.ParentNode == parent)
                    parent.RemoveChild(node);
            });
        }

        /// <summary>Moves node to the front of parent's children.</summary>
        public void Insert(XmlNode node, XmlNode parent)
        {
            _changes.Add(() => parent.PrependChild(node));
        }

        /// <summary>Puts newNode in oldNode's place under parent.</summary>
        public void Replace(XmlNode oldNode, XmlNode newNode, XmlNode parent)
        {
            _changes.Add(() =>
            {
                if (oldNode.ParentNode == parent)
                    parent.ReplaceChild(newNode, oldNode);
            });
        }

        public void Run()
        {
            foreach (Action change in _changes)
                change();
            _changes.Clear();
        }
    }
}
