/*
 * DOMImplementationImpl.createDocumentType returns one of these after discarding its name, public
 * id and system id, so there is nothing for the accessors to report. The implicit constructor runs
 * NodeImpl's empty one, which leaves both JavaXMLNode and JavaXMLDoc null, so even getChildNodes,
 * which falls back to JavaXMLDoc, has nothing to read.
 */
using org.w3c.dom;

namespace org.w3c.dom.impl
{
    /// <summary>
    /// Placeholder document type with no native node behind it; every accessor throws, and
    /// inherited members that read JavaXMLNode fail on it.
    /// </summary>
    public class DocumentTypeImpl : NodeImpl, DocumentType, Node
    {
        /// <summary>
        /// Each accessor throws MethodNotImplementedException with this class name, a member label
        /// and a fixed message. None returns null, so callers must catch the exception rather than
        /// test the result.
        /// </summary>
        public string getName()
        {
            throw new Java.runtime.MethodNotImplementedException("org.w3c.dom.impl.DocumentTypeImpl", "getName()",
                "The method or operation is not implemented.");
        }

        public NamedNodeMap getEntities()
        {
            throw new Java.runtime.MethodNotImplementedException("org.w3c.dom.impl.DocumentTypeImpl", "getEntities",
                "The method or operation is not implemented.");
        }

        public NamedNodeMap getNotations()
        {
            throw new Java.runtime.MethodNotImplementedException("org.w3c.dom.impl.DocumentTypeImpl", "getNotations",
                "The method or operation is not implemented.");
        }

        public string getPublicId()
        {
            throw new Java.runtime.MethodNotImplementedException("org.w3c.dom.impl.DocumentTypeImpl", "getPublicID",
                "The method or operation is not implemented.");
        }

        public string getSystemId()
        {
            throw new Java.runtime.MethodNotImplementedException("org.w3c.dom.impl.DocumentTypeImpl", "getSystemID",
                "The method or operation is not implemented.");
        }

        public string getInternalSubset()
        {
            throw new Java.runtime.MethodNotImplementedException("org.w3c.dom.impl.DocumentTypeImpl",
                "getInternalSubset", "The method or operation is not implemented.");
        }
    }
}
