/*
 * Builds documents for the DOM wrappers: createDocument stores the namespace URI as the document
 * URI, creates the root in the new native document and appends it, and hasFeature answers true.
 */
using System;
using java.lang;
using org.w3c.dom;

namespace org.w3c.dom.impl
{
    public class DOMImplementationImpl : java.lang.Object, DOMImplementation
    {
        public Document createDocument(string namespaceURI, string qualifiedName, DocumentType docType)
        {
            DocumentImpl myDocumentImpl = new DocumentImpl();
            myDocumentImpl.setDocumentURI(namespaceURI);

            // The root must come from the new document's own XmlDocument, because the native
            // AppendChild rejects a node created by a different document.
            ElementImpl elementImpl = new ElementImpl(myDocumentImpl.JavaXMLDoc, namespaceURI, qualifiedName);
            // DocumentImpl.appendChild adds it to the native document and sets the element's
            // JavaXMLDoc.
            myDocumentImpl.appendChild(elementImpl);

            return myDocumentImpl;
        }

        public DocumentType createDocumentType(string qualifiedName, string publicId, string systemId)
        {
            DocumentTypeImpl documentTypeImpl = new org.w3c.dom.impl.DocumentTypeImpl();
            return documentTypeImpl;
        }

        public bool hasFeature(string feature, string version)
        {
            return true;
        }
    }
}
