/*
 * Implements the DOM Document on top of a System.Xml XmlDocument, either empty or parsed from a
 * string with DTDs refused and no resolver. Factory methods create native elements and text nodes
 * in that XmlDocument and wrap them unattached; getDocumentElement wraps the native root once and
 * caches it, and getElementsByTagName wraps the native result in a NodeListImpl. Tree changes and
 * navigation come from NodeImpl, whose document branches read JavaXMLDoc. The document URI lives
 * in a separate field, and the remaining members declared here throw
 * MethodNotImplementedException.
 */
using System.IO;
using java.lang;
using org.w3c.dom;

namespace org.w3c.dom.impl
{
    /// <summary>
    /// Wraps a native XmlDocument kept in JavaXMLDoc; JavaXMLNode stays null, so base members that
    /// read JavaXMLNode fail on a document unless they check for DocumentImpl first.
    /// </summary>
    public class DocumentImpl : NodeImpl, Document, Node
    {
        /// <summary>
        /// Wrapper for the native root, built on the first getDocumentElement call and returned on
        /// later calls; neither appendChild nor removeChild clears it, unlike the child caches in
        /// NodeImpl.
        /// </summary>
        private ElementImpl localDocumentElement;

        /// <summary>
        /// Starts with no root element, so getDocumentElement returns null until an element is
        /// appended.
        /// </summary>
        public DocumentImpl()
	    {
            this.JavaXMLDoc = new System.Xml.XmlDocument();
        }

        /// <summary>
        /// Malformed XML makes Load throw XmlException, and a null string makes the StringReader
        /// constructor throw ArgumentNullException; in either case the constructor throws and no
        /// object is produced.
        /// </summary>
        public DocumentImpl(string xml)
        {
            this.JavaXMLDoc = new System.Xml.XmlDocument();

            using (System.IO.StringReader reader = new System.IO.StringReader(xml))
            {
                System.Xml.XmlReaderSettings setting = new System.Xml.XmlReaderSettings();
                // With DTD processing prohibited, input containing a DOCTYPE fails with an
                // XmlException instead of being parsed, and the null resolver keeps the reader
                // from fetching external resources.
                setting.DtdProcessing = System.Xml.DtdProcessing.Prohibit;
                setting.XmlResolver = null;

                // The XmlReader is disposed before the StringReader it reads from, since the inner
                // using block ends first; the loaded XmlDocument keeps its content after both are
                // closed.
                using (System.Xml.XmlReader xmlReader = System.Xml.XmlReader.Create(reader, setting))
                {
                    this.JavaXMLDoc.Load(xmlReader);
                }
            }
        }

        public DocumentType getDoctype()
        {
            throw new Java.runtime.MethodNotImplementedException("org.w3c.dom.impl.DocumentImpl", "getDocType",
                "The method or operation is not implemented.");
        }

        public DOMImplementation getImplementation()
        {
            throw new Java.runtime.MethodNotImplementedException("org.w3c.dom.impl.DocumentImpl", "getImplementation",
                "The method or operation is not implemented.");
        }

        /// <summary>
        /// For "&lt;r&gt;&lt;c/&gt;&lt;/r&gt;" the first call wraps r and later calls return that
        /// same wrapper; a document with no root returns null without touching the cache.
        /// </summary>
        public Element getDocumentElement()
        {
            if (this.JavaXMLDoc.DocumentElement == null)
            {
                return null;
            }

            if (localDocumentElement == null)
            {
                localDocumentElement = new ElementImpl(this.JavaXMLDoc.DocumentElement);
                // Giving the root its XmlDocument matters because NodeImpl.appendChild copies the
                // parent's JavaXMLDoc onto each appended child, so elements added under the root
                // inherit it.
                localDocumentElement.JavaXMLDoc = this.JavaXMLDoc;
            }

            return localDocumentElement;
        }

        /// <summary>
        /// The new element is not attached to the tree and its JavaXMLDoc is unset until it is
        /// appended somewhere.
        /// </summary>
        public Element createElement(string tagName)
        {
            // Belonging to this XmlDocument, the element can only be appended within it; the
            // native AppendChild rejects it in another document.
            return new ElementImpl(this.JavaXMLDoc.CreateElement(tagName));
        }

        public DocumentFragment createDocumentFragment()
        {
            throw new Java.runtime.MethodNotImplementedException("org.w3c.dom.impl.DocumentImpl", "createDocumentFragment",
                "The method or operation is not implemented.");
        }

        /// <summary>
        /// The text node is created in this document and left unattached; NodeImpl.appendChild
        /// accepts it under an element because the returned object is a Text.
        /// </summary>
        public Text createTextNode(string data)
        {
            return new TextImpl(this.JavaXMLDoc.CreateTextNode(data));
        }

        public Comment createComment(string data)
        {
            throw new Java.runtime.MethodNotImplementedException("org.w3c.dom.impl.DocumentImpl", "createComment",
                "The method or operation is not implemented.");
        }

        public CDATASection createCDATASection(string data)
        {
            throw new Java.runtime.MethodNotImplementedException("org.w3c.dom.impl.DocumentImpl",
                "createCDATASection(string)", "The method or operation is not implemented.");
        }

        public ProcessingInstruction createProcessingInstruction(string target, string data)
        {
            throw new Java.runtime.MethodNotImplementedException("org.w3c.dom.impl.DocumentImpl",
                "createProcessingInstruction(string,string)", "The method or operation is not implemented.");
        }

        public Attr createAttribute(string name)
        {
            throw new Java.runtime.MethodNotImplementedException("org.w3c.dom.impl.DocumentImpl",
                "createAttribute(string)", "The method or operation is not implemented.");
        }

        public EntityReference createEntityReference(string name)
        {
            throw new Java.runtime.MethodNotImplementedException("org.w3c.dom.impl.DocumentImpl",
                "createEntityReference(string)", "The method or operation is not implemented.");
        }

        /// <summary>
        /// Elements are matched by name at any depth in document order, and the native list follows
        /// later tree changes, so the NodeListImpl's length does too.
        /// </summary>
        public NodeList getElementsByTagName(string tagname)
        {
            // "*" matches every element, as in the native lookup.
            return new NodeListImpl(this.JavaXMLDoc.GetElementsByTagName(tagname));
        }

        public Node importNode(Node importedNode, bool deep)
        {
            throw new Java.runtime.MethodNotImplementedException("org.w3c.dom.impl.DocumentImpl",
                "importNode(Node,bool)", "The method or operation is not implemented.");
        }

        /// <summary>
        /// Same as createElement but namespaced; the returned element is not attached, and
        /// DOMImplementationImpl.createDocument builds its root with the same constructor.
        /// </summary>
        public Element createElementNS(string namespaceURI, string qualifiedName)
        {
            return new ElementImpl(this.JavaXMLDoc, namespaceURI, qualifiedName);
        }

        public Attr createAttributeNS(string namespaceURI, string qualifiedName)
        {
            throw new Java.runtime.MethodNotImplementedException("org.w3c.dom.impl.DocumentImpl",
                "createAttributeNS(string,string)", "The method or operation is not implemented.");
        }

        public NodeList getElementsByTagNameNS(string namespaceURI, string localName)
        {
            throw new Java.runtime.MethodNotImplementedException("org.w3c.dom.impl.DocumentImpl",
                "getElementsByTagNameNS(string,string)", "The method or operation is not implemented.");
        }

        public Element getElementById(string elementId)
        {
            throw new Java.runtime.MethodNotImplementedException("org.w3c.dom.impl.DocumentImpl",
                "getElementsById(string)", "The method or operation is not implemented.");
        }

        public string getInputEncoding()
        {
            throw new Java.runtime.MethodNotImplementedException("org.w3c.dom.impl.DocumentImpl", "getInputEncoding",
                "The method or operation is not implemented.");
        }

        public string getXmlEncoding()
        {
            throw new Java.runtime.MethodNotImplementedException("org.w3c.dom.impl.DocumentImpl", "getXmlEncoding",
                "The method or operation is not implemented.");
        }

        public bool getXmlStandalone()
        {
            throw new Java.runtime.MethodNotImplementedException("org.w3c.dom.impl.DocumentImpl", "getXmlStandalon",
                "The method or operation is not implemented.");
        }

        public void setXmlStandalone(bool xmlStandalone)
        {
            throw new Java.runtime.MethodNotImplementedException("org.w3c.dom.impl.DocumentImpl",
                "setXmlStandalone(bool)", "The method or operation is not implemented.");
        }

        public string getXmlVersion()
        {
            throw new Java.runtime.MethodNotImplementedException("org.w3c.dom.impl.DocumentImpl", "getXmlVersion",
                "The method or operation is not implemented.");
        }

        public void setXmlVersion(string xmlVersion)
        {
            throw new Java.runtime.MethodNotImplementedException("org.w3c.dom.impl.DocumentImpl",
                "setXmlVersion(string)", "The method or operation is not implemented.");
        }

        public bool getStrictErrorChecking()
        {
            throw new Java.runtime.MethodNotImplementedException("org.w3c.dom.impl.DocumentImpl",
                "getStrictErrorChecking", "The method or operation is not implemented.");
        }

        public void setStrictErrorChecking(bool strictErrorChecking)
        {
            throw new Java.runtime.MethodNotImplementedException("org.w3c.dom.impl.DocumentImpl",
                "setStrictErrorChecking(bool)", "The method or operation is not implemented.");
        }

        /// <summary>
        /// Kept apart from the native document: setting it does not change the XmlDocument's
        /// BaseURI, and it is null until setDocumentURI is called;
        /// DOMImplementationImpl.createDocument stores its namespace URI here.
        /// </summary>
        private string mDocumentUri;

        public string getDocumentURI()
        {
            return mDocumentUri;
        }

        public void setDocumentURI(string documentURI)
        {
            mDocumentUri = documentURI;
        }

        public Node adoptNode(Node source)
        {
            throw new Java.runtime.MethodNotImplementedException("org.w3c.dom.impl.DocumentImpl", "adoptNode(Node)",
                "The method or operation is not implemented.");
        }

        public DOMConfiguration getDomConfig()
        {
            throw new Java.runtime.MethodNotImplementedException("org.w3c.dom.impl.DocumentImpl", "getDomConfig",
                "The method or operation is not implemented.");
        }

        public void normalizeDocument()
        {
            throw new Java.runtime.MethodNotImplementedException("org.w3c.dom.impl.DocumentImpl", "normalizeDocument",
                "The method or operation is not implemented.");
        }

        /// <summary>
        /// renameNode throws as well, so a node keeps the name given when it was created.
        /// </summary>
        public Node renameNode(Node n, string namespaceURI, string qualifiedName)
        {
            throw new Java.runtime.MethodNotImplementedException("org.w3c.dom.impl.DocumentImpl",
                "renameNode(Node,string,string)", "The method or operation is not implemented.");
        }
    }
}
