/*
 * Presents a node's native attribute collection as a DOM NamedNodeMap, looking the collection up
 * through the owning NodeImpl on every call so it reflects the node's current attributes. Lookup
 * and removal by name return new NodeImpl wrappers around native attributes; the index, set and
 * namespaced members throw.
 */
using System;
using java.lang;
using org.w3c.dom;

namespace org.w3c.dom.impl
{
    public class NamedNodeMapImpl : java.lang.Object, NamedNodeMap
    {
        private System.Xml.XmlAttributeCollection localXMLattrcol;
        /// <summary>
        /// NodeImpl.getAttributes builds this map only when the native Attributes collection is
        /// non-null, so the reads below do not meet a null collection through that path.
        /// </summary>
        private NodeImpl localnode;

        public NamedNodeMapImpl(NodeImpl node)
        {
            localnode = node;
        }

        public Node getNamedItem(string name)
        {
            // A missing name returns null here, as it does in removeNamedItem.
            if (localnode.JavaXMLNode.Attributes[name] == null)
            {
                return null;
            }

            // A fresh wrapper is made on each call, so two lookups of one name give different
            // objects.
            return new NodeImpl(localnode.JavaXMLNode.Attributes[name]);
        }


        public Node setNamedItem(Node arg)
        {
            throw new Java.runtime.MethodNotImplementedException("The method or operation is not implemented.");
        }

        public Node removeNamedItem(string name)
        {
            // Remove returns the removed attribute, or null when none matched, so an unknown name
            // returns null.
            System.Xml.XmlAttribute removed = localnode.JavaXMLNode.Attributes.Remove(localnode.JavaXMLNode.Attributes[name]);
            if (removed == null)
            {
                return null;
            }

            return new NodeImpl(removed);
        }

        public Node item(int index)
        {
            throw new Java.runtime.MethodNotImplementedException("The method or operation is not implemented.");
        }

        public int getLength()
        {
            // Counts the native attributes at call time, e.g. 2 for <a x="1" y="2"/>.
            return localnode.JavaXMLNode.Attributes.Count;
        }

        public Node getNamedItemNS(string namespaceURI, string localName)
        {
            throw new Java.runtime.MethodNotImplementedException("The method or operation is not implemented.");
        }

        public Node setNamedItemNS(Node arg)
        {
            throw new Java.runtime.MethodNotImplementedException("The method or operation is not implemented.");
        }

        public Node removeNamedItemNS(string namespaceURI, string localName)
        {
            throw new Java.runtime.MethodNotImplementedException("The method or operation is not implemented.");
        }
    }
}
