/*
 * Adapts the DOM Node interface to System.Xml: each wrapper holds a native XmlNode, or on a
 * document only an XmlDocument, and navigation methods wrap native relatives in ElementImpl or
 * NodeImpl objects. Parent, first and last child, child list and attribute map are cached per
 * wrapper; appendChild and removeChild change the native tree first and then drop the child
 * caches, and appendChild passes this wrapper's XmlDocument on to the appended one. Text content
 * is gathered by recursing over native children, and many members throw
 * MethodNotImplementedException.
 */
using System;
using java.lang;
using IKVM.Attributes;
using org.w3c.dom;

namespace org.w3c.dom.impl
{
    /// <summary>
    /// Base wrapper that maps the DOM Node interface onto a native XmlNode (JavaXMLNode) and, for
    /// documents, an XmlDocument (JavaXMLDoc).
    /// </summary>
    [Implements(new string[] { "org.w3c.dom.Node" })]
    public class NodeImpl : Node
    {
        // Set from the constructors; null on DocumentImpl, which is why several members below test
        // for a document or fall back to JavaXMLDoc.
        internal System.Xml.XmlNode JavaXMLNode;
        // On non-document wrappers this is null until appendChild copies the parent's value in, or
        // getDocumentElement sets it on the root wrapper.
        internal System.Xml.XmlDocument JavaXMLDoc;
        // The relative caches below are filled on first use; appendChild and removeChild clear the
        // child caches, other changes to the native tree are not reflected in them.
        private Node localparent;
        private Node locallastChild;
        private Node localfirstChild;
        private NodeListImpl localnodelist;
        private NamedNodeMapImpl localattributelist;

        // Leaves both native fields null; DocumentImpl uses it and then assigns JavaXMLDoc.
        public NodeImpl()
        {
        }

        public NodeImpl(System.Xml.XmlNode node)
        {
            this.JavaXMLNode = node;
        }

        // The element is created by the given document but not attached anywhere, and JavaXMLDoc
        // stays null.
        public NodeImpl(System.Xml.XmlDocument doc, string namespaceuri, string qualifiedname)
        {
            this.JavaXMLNode = doc.CreateElement(qualifiedname, namespaceuri);
        }

        public string getNodeName()
        {
            // Returns the native qualified name, e.g. "p:item" for a prefixed element or "#text"
            // for a text node.
            return this.JavaXMLNode.Name;
        }

        public string getNodeValue()
        {
            return this.JavaXMLNode.Value;
        }

        public void getNodeValue(StringBuffer sb)
        {
            sb.append(this.JavaXMLNode.Value);
        }

        public void setNodeValue(string nodeValue)
        {
            throw new Java.runtime.MethodNotImplementedException("The method or operation is not implemented.");
        }

        public short getNodeType()
        {
            // Maps each native node kind to its DOM constant; kinds with no DOM counterpart,
            // namely Whitespace, SignificantWhitespace, XmlDeclaration, EndElement, EndEntity and
            // None, throw MethodNotImplementedException, and so does getTextContent when it
            // reaches such a leaf node.
            switch (this.JavaXMLNode.NodeType)
            {
                case System.Xml.XmlNodeType.Attribute:
                    return NodeFields.ATTRIBUTE_NODE;

                case System.Xml.XmlNodeType.CDATA:
                    return NodeFields.CDATA_SECTION_NODE;

                case System.Xml.XmlNodeType.Comment:
                    return NodeFields.COMMENT_NODE;

                case System.Xml.XmlNodeType.Document:
                    return NodeFields.DOCUMENT_NODE;

                case System.Xml.XmlNodeType.DocumentFragment:
                    return NodeFields.DOCUMENT_FRAGMENT_NODE;

                case System.Xml.XmlNodeType.DocumentType:
                    return NodeFields.DOCUMENT_TYPE_NODE;

                case System.Xml.XmlNodeType.Element:
                    return NodeFields.ELEMENT_NODE;

                case System.Xml.XmlNodeType.EndElement:
                    throw new Java.runtime.MethodNotImplementedException("The method or operation is not implemented.");

                case System.Xml.XmlNodeType.EndEntity:
                    throw new Java.runtime.MethodNotImplementedException("The method or operation is not implemented.");

                case System.Xml.XmlNodeType.Entity:
                    return NodeFields.ENTITY_NODE;

                case System.Xml.XmlNodeType.EntityReference:
                    return NodeFields.ENTITY_REFERENCE_NODE;

                case System.Xml.XmlNodeType.None:
                    throw new Java.runtime.MethodNotImplementedException("The method or operation is not implemented.");

                case System.Xml.XmlNodeType.Notation:
                    return NodeFields.NOTATION_NODE;

                case System.Xml.XmlNodeType.ProcessingInstruction:
                    return NodeFields.PROCESSING_INSTRUCTION_NODE;

                case System.Xml.XmlNodeType.SignificantWhitespace:
                    throw new Java.runtime.MethodNotImplementedException("The method or operation is not implemented.");

                case System.Xml.XmlNodeType.Text:
                    return NodeFields.TEXT_NODE;

                case System.Xml.XmlNodeType.Whitespace:
                    throw new Java.runtime.MethodNotImplementedException("The method or operation is not implemented.");

                case System.Xml.XmlNodeType.XmlDeclaration:
                    throw new Java.runtime.MethodNotImplementedException("The method or operation is not implemented.");
            }

            // Reached only for a native value outside the cases listed above.
            throw new Java.runtime.MethodNotImplementedException("The method or operation is not implemented.");
        }

        // The native parent is wrapped as ElementImpl whatever its kind, so a root element's
        // parent, the XmlDocument, also comes back as ElementImpl rather than DocumentImpl; the
        // wrapper is cached and no method here clears it.
        public virtual Node getParentNode()
        {
            if (localparent == null)
            {
                localparent = new ElementImpl(this.JavaXMLNode.ParentNode);
            }

            return localparent;
        }

        // The list is created once; a document wrapper has a null JavaXMLNode, so its children
        // come from JavaXMLDoc.
        public NodeList getChildNodes()
        {
            // Both native ChildNodes lists are live, so a cached list keeps reporting the current
            // length; it is still dropped on append and remove because NodeListImpl keeps the
            // wrappers it has built per index.
            if (localnodelist == null)
            {
                if (this.JavaXMLNode == null)
                {
                    localnodelist = new NodeListImpl(this.JavaXMLDoc.ChildNodes);
                }
                else
                {
                    localnodelist = new NodeListImpl(this.JavaXMLNode.ChildNodes);
                }
            }

            return localnodelist;
        }

        public virtual Node getFirstChild()
        {
            // On a document the first native child is wrapped as ElementImpl, whatever its kind.
            if (this is DocumentImpl)
            {
                if (this.JavaXMLDoc.FirstChild == null)
                {
                    return null;
                }

                if (localfirstChild == null)
                {
                    localfirstChild = new ElementImpl(this.JavaXMLDoc.FirstChild);
                }
            }
            else if (this is NodeImpl)
            {
                // For other nodes the wrapper type is chosen by createNode; the cache is consulted
                // only after the null check, so a childless node returns null without touching it.
                if (this.JavaXMLNode.FirstChild == null)
                {
                    return null;
                }

                if (localfirstChild == null)
                {
                    localfirstChild = this.createNode(this.JavaXMLNode.FirstChild);
                }
            }
            else
            {
                throw new Java.runtime.MethodPartiallyImplementedException("org.w3c.dom.impl.NodeImpl",
                    "getFirstChild");
            }

            return localfirstChild;
        }

        // The wrapper type is chosen by the node this is called on, not the node passed in: when
        // that node is an element, the given node, even a text node, becomes an ElementImpl,
        // otherwise a plain NodeImpl; children and siblings are all wrapped here, so a text node's
        // siblings come back as NodeImpl.
        private NodeImpl createNode(System.Xml.XmlNode node)
        {
            if (this.JavaXMLNode.NodeType == System.Xml.XmlNodeType.Element)
            {
                return new ElementImpl(node);
            }
            else
            {
                return new NodeImpl(node);
            }
        }

        // Like getFirstChild: a document wrapper reads its children from JavaXMLDoc and wraps them
        // as elements.
        public virtual Node getLastChild()
        {
            // The ?? picks the XmlDocument on a document wrapper, whose JavaXMLNode is null; as in
            // getFirstChild, a childless node returns null before the cache is read.
            System.Xml.XmlNode lastChild = (this.JavaXMLNode ?? this.JavaXMLDoc).LastChild;
            if (lastChild == null)
            {
                return null;
            }

            if (locallastChild == null)
            {
                locallastChild = this is DocumentImpl ? new ElementImpl(lastChild) : this.createNode(lastChild);
            }

            return locallastChild;
        }

        // Siblings are not cached: each call builds a new wrapper, so comparing results by
        // reference does not tell whether they are the same native node.
        public Node getPreviousSibling()
        {
            if (this.JavaXMLNode.PreviousSibling == null)
            {
                return null;
            }

            return this.createNode(this.JavaXMLNode.PreviousSibling);
        }

        public Node getNextSibling()
        {
            if (this.JavaXMLNode.NextSibling == null)
            {
                return null;
            }

            return this.createNode(this.JavaXMLNode.NextSibling);
        }

        // Nodes whose native Attributes is null, such as text nodes, get null; otherwise one map
        // is built and kept, and it reads the attributes live.
        public NamedNodeMap getAttributes()
        {
            if (this.JavaXMLNode.Attributes == null)
            {
                return null;
            }

            if (localattributelist == null)
            {
                localattributelist = new NamedNodeMapImpl(this);
            }

            return localattributelist;
        }

        public Document getOwnerDocument()
        {
            throw new Java.runtime.MethodNotImplementedException("The method or operation is not implemented.");
        }

        public Node insertBefore(Node newChild, Node refChild)
        {
            throw new Java.runtime.MethodNotImplementedException("The method or operation is not implemented.");
        }

        public Node replaceChild(Node newChild, Node oldChild)
        {
            throw new Java.runtime.MethodNotImplementedException("The method or operation is not implemented.");
        }

        // oldChild must be a NodeImpl whose native node is a child of this one; a failing cast or
        // native RemoveChild throws before the caches are cleared, and the catch passes the
        // exception on unchanged.
        public Node removeChild(Node oldChild)
        {
            try
            {
                this.JavaXMLNode.RemoveChild(((NodeImpl) oldChild).JavaXMLNode);
                this.clearChildCaches();
                return oldChild;
            }
            catch (System.Exception)
            {
                throw;
            }
        }

        // A document accepts only ElementImpl children, through a cast; other nodes accept Element
        // or Text wrappers and reject anything else with a message naming its type. The native
        // AppendChild moves a node already in the tree and rejects one created by another
        // XmlDocument. Afterwards the child takes this wrapper's JavaXMLDoc, which is null unless
        // this wrapper was given one.
        public Node appendChild(Node newChild)
        {
            if (this is DocumentImpl)
            {
                this.JavaXMLDoc.AppendChild(((ElementImpl) newChild).JavaXMLNode);
            }
            else if (newChild is Element || newChild is Text)
            {
                this.JavaXMLNode.AppendChild(((NodeImpl) newChild).JavaXMLNode);
            }
            else
            {
                throw new Java.runtime.MethodNotImplementedException("Adding of node with type " + newChild.GetType() +
                                                                     " is not implemented.");
            }

            ((NodeImpl) newChild).JavaXMLDoc = this.JavaXMLDoc;
            // Clearing after the native append makes the next getFirstChild, getLastChild or
            // getChildNodes rebuild from the new native children, e.g. a child appended to
            // <a><b/></a> is returned as last child instead of the cached b.
            this.clearChildCaches();

            return newChild;
        }

        // The child caches are dropped whenever the children change, so reads after the change see it.
        private void clearChildCaches()
        {
            // The parent cache and the attribute map are left alone; the attribute map reads the
            // native attributes live anyway.
            localfirstChild = null;
            locallastChild = null;
            localnodelist = null;
        }

        public bool hasChildNodes()
        {
            return this.JavaXMLNode.HasChildNodes;
        }

        // The copy has no parent; with deep, the whole subtree is copied.
        public Node cloneNode(bool deep)
        {
            // Cloning a document yields a native XmlDocument, which is wrapped as a plain
            // NodeImpl, not DocumentImpl; the new wrapper's JavaXMLDoc stays null and its caches
            // start empty.
            System.Xml.XmlNode copy = (this.JavaXMLNode ?? this.JavaXMLDoc).CloneNode(deep);
            return copy is System.Xml.XmlElement ? new ElementImpl(copy) : new NodeImpl(copy);
        }

        public void normalize()
        {
            throw new Java.runtime.MethodNotImplementedException("The method or operation is not implemented.");
        }

        public bool isSupported(string feature, string version)
        {
            throw new Java.runtime.MethodNotImplementedException("The method or operation is not implemented.");
        }

        public string getNamespaceURI()
        {
            throw new Java.runtime.MethodNotImplementedException("The method or operation is not implemented.");
        }

        public string getPrefix()
        {
            throw new Java.runtime.MethodNotImplementedException("The method or operation is not implemented.");
        }

        public void setPrefix(string prefix)
        {
            throw new Java.runtime.MethodNotImplementedException("The method or operation is not implemented.");
        }

        public string getLocalName()
        {
            throw new Java.runtime.MethodNotImplementedException("The method or operation is not implemented.");
        }

        public bool hasAttributes()
        {
            // False both when the native node has no attribute collection and when it has an empty
            // one.
            System.Xml.XmlAttributeCollection temp = this.JavaXMLNode.Attributes;

            if (temp == null)
            {
                return false;
            }

            if (temp.Count > 0)
            {
                return true;
            }

            return false;
        }

        public string getBaseURI()
        {
            throw new Java.runtime.MethodNotImplementedException("The method or operation is not implemented.");
        }

        public short compareDocumentPosition(Node other)
        {
            throw new Java.runtime.MethodNotImplementedException("The method or operation is not implemented.");
        }

        // A leaf returns its own Value when it is text, CDATA, a comment or a processing
        // instruction, and "" otherwise; a node with children concatenates its children's results
        // depth-first, so by this logic <a>x<b>y</b></a> gives "x" then "y", i.e. "xy".
        public string getTextContent()
        {
            if (this.JavaXMLNode.ChildNodes.Count == 0)
            {
                if (!this.hasTextContent(this))
                {
                    return "";
                }

                return this.JavaXMLNode.Value;
            }

            string result = "";
            for (int i = 0; i < this.JavaXMLNode.ChildNodes.Count; i++)
            {
                // Each child is wrapped afresh through createNode for the recursive call; nothing
                // is cached.
                Node child = this.createNode(this.JavaXMLNode.ChildNodes[i]);
                result += child.getTextContent();
            }

            return result;
        }

        private bool hasTextContent(Node child)
        {
            // getNodeType runs once per comparison, so a node of a kind it does not map throws on
            // the first check.
            if (child.getNodeType() == NodeFields.TEXT_NODE ||
                child.getNodeType() == NodeFields.CDATA_SECTION_NODE ||
                child.getNodeType() == NodeFields.COMMENT_NODE ||
                child.getNodeType() == NodeFields.PROCESSING_INSTRUCTION_NODE)
            {
                return true;
            }

            return false;
        }

        public void setTextContent(string textContent)
        {
            throw new Java.runtime.MethodNotImplementedException("The method or operation is not implemented.");
        }

        public bool isSameNode(Node other)
        {
            throw new Java.runtime.MethodNotImplementedException("The method or operation is not implemented.");
        }

        public string lookupPrefix(string namespaceURI)
        {
            throw new Java.runtime.MethodNotImplementedException("The method or operation is not implemented.");
        }

        public bool isDefaultNamespace(string namespaceURI)
        {
            throw new Java.runtime.MethodNotImplementedException("The method or operation is not implemented.");
        }

        public string lookupNamespaceURI(string prefix)
        {
            throw new Java.runtime.MethodNotImplementedException("The method or operation is not implemented.");
        }

        public bool isEqualNode(Node arg)
        {
            throw new Java.runtime.MethodNotImplementedException("The method or operation is not implemented.");
        }

        public object getFeature(string feature, string version)
        {
            throw new Java.runtime.MethodNotImplementedException("The method or operation is not implemented.");
        }

        public object setUserData(string key, object data, UserDataHandler handler)
        {
            throw new Java.runtime.MethodNotImplementedException("The method or operation is not implemented.");
        }

        public object getUserData(string key)
        {
            throw new Java.runtime.MethodNotImplementedException("The method or operation is not implemented.");
        }

        [NameSig("toString", "()Ljava.lang.String;")]
        [Modifiers(Modifiers.Public)]
        public override string ToString()
        {
            // Builds "[name: value]", e.g. "[#text: hi]" for a text node holding hi.
            StringBuffer temp = new StringBuffer();
            temp.append("[");
            temp.append(this.getNodeName() + ": ");
            temp.append(this.getNodeValue());
            temp.append("]");
            return temp.ToString();
        }
    }
}
