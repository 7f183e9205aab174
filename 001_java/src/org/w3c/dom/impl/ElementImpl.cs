/*
 * Exposes a native XML node through the DOM Element interface. The tag name and attributes
 * addressed by plain name are read and written directly on the wrapped node, while the Attr-node,
 * namespaced, schema and ID methods throw MethodNotImplementedException, with hasAttributeNS the
 * one exception. Instances come from DocumentImpl.createElement and createElementNS,
 * DOMImplementationImpl.createDocument, getDocumentElement, NodeListImpl.item and the NodeImpl
 * child getters, so the wrapped node is not always an element. The class adds no state of its own:
 * all data lives in the wrapped node and NodeImpl's caches, so attribute changes show at once
 * through getAttributes.
 */
using IKVM.Attributes;
using org.w3c.dom;

namespace org.w3c.dom.impl
{
    /// <summary>
    /// Wraps a native element; the attribute methods cast JavaXMLNode to XmlElement and throw
    /// InvalidCastException if another node type was wrapped.
    /// </summary>
    [Implements(new string[] { "org.w3c.dom.Element" })]
    public class ElementImpl : NodeImpl, Element, Node
    {
        // Also used by NodeListImpl and the parent and child getters for nodes that may be text or
        // other non-element types.
        public ElementImpl(System.Xml.XmlNode xmlelement) : base(xmlelement)
        {
        }

        // Creates a detached element owned by doc. JavaXMLDoc stays unset until appendChild on a
        // parent or on the document copies it across.
        public ElementImpl(System.Xml.XmlDocument doc, string namespaceuri, string qualifiedname) : base(doc,
            namespaceuri, qualifiedname)
        {
        }

        // Returns the native qualified name with its prefix, e.g. "p:item". For a wrapped
        // non-element node it is the native name, such as "#text".
        public string getTagName()
        {
            return this.JavaXMLNode.Name;
        }

        // A missing attribute yields an empty string, not null, because that is what
        // XmlElement.GetAttribute returns.
        public string getAttribute(string name)
        {
            // The name is matched against qualified attribute names, so "p:id" and "id" are
            // separate attributes.
            return ((System.Xml.XmlElement) this.JavaXMLNode).GetAttribute(name);
        }

        // Adds the attribute or overwrites an existing one with the same name.
        public void setAttribute(string name, string value)
        {
            ((System.Xml.XmlElement) this.JavaXMLNode).SetAttribute(name, value);
        }

        // Removing a name that is absent leaves the element unchanged instead of throwing.
        public void removeAttribute(string name)
        {
            ((System.Xml.XmlElement) this.JavaXMLNode).RemoveAttribute(name);
        }

        // Attr nodes are not available here; getAttributes().getNamedItem(name) returns a NodeImpl
        // over the native attribute instead.
        public Attr getAttributeNode(string name)
        {
            throw new Java.runtime.MethodNotImplementedException("org.w3c.dom.impl.ElementImpl",
                "getAttributeNode(string)", "The method or operation is not implemented.");
        }

        // Attributes can only be set or removed by name, through setAttribute, removeAttribute or
        // the map's removeNamedItem.
        public Attr setAttributeNode(Attr newAttr)
        {
            throw new Java.runtime.MethodNotImplementedException("org.w3c.dom.impl.ElementImpl",
                "setAttributeNode(Attr)", "The method or operation is not implemented.");
        }

        public Attr removeAttributeNode(Attr oldAttr)
        {
            throw new Java.runtime.MethodNotImplementedException("org.w3c.dom.impl.ElementImpl",
                "removeAttributeNode(Attr)", "The method or operation is not implemented.");
        }

        // Casts directly, so unlike hasAttribute, a non-element wrapper throws
        // InvalidCastException here. NodeListImpl wraps each match as an ElementImpl the first
        // time it is accessed.
        public NodeList getElementsByTagName(string name)
        {
            // The descendants in document order; the element itself is not among them.
            return new NodeListImpl(((System.Xml.XmlElement)this.JavaXMLNode).GetElementsByTagName(name));
        }

        // Namespace-qualified reads and writes all throw; of the namespace methods, only
        // hasAttributeNS queries the native node.
        public string getAttributeNS(string namespaceURI, string localName)
        {
            throw new Java.runtime.MethodNotImplementedException("org.w3c.dom.impl.ElementImpl",
                "getAttributeNS(string,string)", "The method or operation is not implemented.");
        }

        public void setAttributeNS(string namespaceURI, string qualifiedName, string value)
        {
            throw new Java.runtime.MethodNotImplementedException("org.w3c.dom.impl.ElementImpl",
                "setAttributeNS(string,string,string)", "The method or operation is not implemented.");
        }

        public void removeAttributeNS(string namespaceURI, string localName)
        {
            throw new Java.runtime.MethodNotImplementedException("org.w3c.dom.impl.ElementImpl",
                "removeAttributeNS(string,string)", "The method or operation is not implemented.");
        }

        public Attr getAttributeNodeNS(string namespaceURI, string localName)
        {
            throw new Java.runtime.MethodNotImplementedException("org.w3c.dom.impl.ElementImpl",
                "getAttributeNodeNS(string,string)", "The method or operation is not implemented.");
        }

        public Attr setAttributeNodeNS(Attr newAttr)
        {
            throw new Java.runtime.MethodNotImplementedException("org.w3c.dom.impl.ElementImpl",
                "setAttributeNodeNS(Attr)", "The method or operation is not implemented.");
        }

        // The plain getElementsByTagName above is the working descendant lookup, and it matches
        // qualified names.
        public NodeList getElementsByTagNameNS(string namespaceURI, string localName)
        {
            throw new Java.runtime.MethodNotImplementedException("org.w3c.dom.impl.ElementImpl",
                "getElementsByTagNameNS(string,string)", "The method or operation is not implemented.");
        }

        // Works only when the wrapped node is an XmlElement; for any other node type it throws
        // MethodPartiallyImplementedException rather than returning false.
        public bool hasAttribute(string name)
        {
            if (this.JavaXMLNode is System.Xml.XmlElement)
            {
                System.Xml.XmlElement elem = (System.Xml.XmlElement) this.JavaXMLNode;
                return elem.HasAttribute(name);
            }
            else
            {
                throw new Java.runtime.MethodPartiallyImplementedException("org.w3c.dom.impl.ElementImpl",
                    "hasAttribute(string)", "The method or operation is not implemented.");
            }
        }

        // For example, on an element written with xmlns:p="urn:a" p:id="1",
        // hasAttributeNS("urn:a", "id") is true, while hasAttribute("id") is false because the
        // qualified name is "p:id".
        public bool hasAttributeNS(string namespaceURI, string localName)
        {
            if (this.JavaXMLNode is System.Xml.XmlElement)
            {
                System.Xml.XmlElement elem = (System.Xml.XmlElement) this.JavaXMLNode;
                // XmlElement.HasAttribute takes the local name first and the namespace second, the
                // reverse of this method's parameters.
                return elem.HasAttribute(localName, namespaceURI);
            }
            else
            {
                throw new Java.runtime.MethodPartiallyImplementedException("org.w3c.dom.impl.ElementImpl",
                    "hasAttributeNS(string,string)", "The method or operation is not implemented.");
            }
        }

        public TypeInfo getSchemaTypeInfo()
        {
            throw new Java.runtime.MethodNotImplementedException("org.w3c.dom.impl.ElementImpl", "getSchemaTypeInfo",
                "The method or operation is not implemented.");
        }

        // ID attributes cannot be declared, and DocumentImpl.getElementById throws too, so lookup
        // by ID is unavailable.
        public void setIdAttribute(string name, bool isId)
        {
            throw new Java.runtime.MethodNotImplementedException("org.w3c.dom.impl.ElementImpl", "setIdAttribute(string,bool)",
                "The method or operation is not implemented.");
        }

        public void setIdAttributeNS(string namespaceURI, string localName, bool isId)
        {
            throw new Java.runtime.MethodNotImplementedException("org.w3c.dom.impl.ElementImpl",
                "setIdAttributeNS(string,string,bool)", "The method or operation is not implemented.");
        }

        public void setIdAttributeNode(Attr idAttr, bool isId)
        {
            throw new Java.runtime.MethodNotImplementedException("org.w3c.dom.impl.ElementImpl",
                "setIdAttributeNode(Attr,bool)", "The method or operation is not implemented.");
        }
    }
}
