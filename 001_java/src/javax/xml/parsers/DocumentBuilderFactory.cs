/*
 * Makes DOM documents, either empty or parsed from a character or byte stream; the factory and
 * builder methods return a new object on each call. parse first reads its whole source into a
 * string, then lets the DOM document type parse that string, and turns a System.Xml parse error
 * into a SAXException.
 */
namespace javax.xml.parsers
{
    /// <summary>
    /// Makes the builders of DOM documents.
    /// </summary>
    public class DocumentBuilderFactory : java.lang.Object
    {
        private bool namespaceAware;

        public static DocumentBuilderFactory newInstance() => new DocumentBuilderFactory();

        public DocumentBuilder newDocumentBuilder() => new DocumentBuilder();

        public void setNamespaceAware(bool awareness) => namespaceAware = awareness;

        // Documents never load external entities or DTDs, so every secure feature already holds.
        public void setFeature(string name, bool value) { }
    }

    /// <summary>
    /// Makes empty DOM documents and parses XML text into them; a DOCTYPE is refused.
    /// </summary>
    public class DocumentBuilder : java.lang.Object
    {
        public org.w3c.dom.Document newDocument() => new org.w3c.dom.impl.DocumentImpl();

        public org.w3c.dom.DOMImplementation getDOMImplementation() => new org.w3c.dom.impl.DOMImplementationImpl();

        public void reset() { }

        public org.w3c.dom.Document parse(org.xml.sax.InputSource source)
        {
            string xml;
            // When a character stream is set, it is used and any byte stream is ignored.
            if (source.getCharacterStream() != null)
            {
                System.Text.StringBuilder sb = new System.Text.StringBuilder();
                char[] buffer = new char[4096];
                // Reads in 4096-character chunks until read returns nothing more; chunks of 4096,
                // 4096 and 1200 characters followed by -1 give a 9392-character string.
                for (int n; (n = source.getCharacterStream().read(buffer, 0, buffer.Length)) > 0;) sb.Append(buffer, 0, n);
                xml = sb.ToString();
            }
            else
            {
                java.io.ByteArrayOutputStream bytes = new java.io.ByteArrayOutputStream();
                byte[] buffer = new byte[4096];
                for (int n; (n = source.getByteStream().read(buffer, 0, buffer.Length)) > 0;) bytes.write(buffer, 0, n);
                // The encoding is taken from a byte order mark, with UTF-8 when there is none; an
                // encoding named in the XML declaration plays no part in this decoding.
                using (System.IO.StreamReader reader = new System.IO.StreamReader(new System.IO.MemoryStream(bytes.toByteArray()), true))
                    xml = reader.ReadToEnd();
            }
            try
            {
                return new org.w3c.dom.impl.DocumentImpl(xml);
            }
            catch (System.Xml.XmlException e)
            {
                // Only the message is carried over; the XmlException is not attached to the new
                // exception.
                throw new org.xml.sax.SAXException(e.Message);
            }
        }

        public org.w3c.dom.Document parse(java.io.InputStream @is) => parse(new org.xml.sax.InputSource(@is));
    }

    public class ParserConfigurationException : java.lang.Exception
    {
        public ParserConfigurationException() { }

        public ParserConfigurationException(string message) : base(message) { }
    }
}
