/*
 * Writes a DOM node as XML text into a stream result, shaped by output properties kept in a
 * name-to-value map. transform expects a DOMSource that holds this DOM implementation's own node
 * type, and a StreamResult. It builds XmlWriter settings from the properties. It then writes the
 * declaration unless that is omitted, the raw doctype string and the node into a memory buffer.
 * Last, it copies that buffer to the result's writer as text, or to its output stream as bytes.
 */
using System.Xml;

namespace javax.xml.transform
{
    /// <summary>
    /// Writes a DOM tree as XML text, with the output properties "encoding", "indent",
    /// "omit-xml-declaration" and "doctype-string".
    /// </summary>
    public class Transformer : java.lang.Object
    {
        private readonly System.Collections.Generic.Dictionary<string, string> properties = new System.Collections.Generic.Dictionary<string, string>();

        public void setOutputProperty(string name, string value) => properties[name] = value;

        public string getOutputProperty(string name) => properties.TryGetValue(name, out string value) ? value : null;

        public void transform(Source xmlSource, Result outputTarget)
        {
            org.w3c.dom.impl.NodeImpl node = (org.w3c.dom.impl.NodeImpl)((dom.DOMSource)xmlSource).getNode();
            stream.StreamResult result = (stream.StreamResult)outputTarget;
            // No encoding, or any spelling of UTF-8, gives UTF-8 without a byte order mark; any
            // other name, such as ISO-8859-1, is looked up by name. Indenting and omitting the
            // declaration happen only on exactly "yes".
            XmlWriterSettings settings = new XmlWriterSettings
            {
                Encoding = getOutputProperty("encoding") is string name && !name.Equals("UTF-8", System.StringComparison.OrdinalIgnoreCase) ? System.Text.Encoding.GetEncoding(name) : new System.Text.UTF8Encoding(false),
                Indent = getOutputProperty("indent") == "yes",
                OmitXmlDeclaration = getOutputProperty("omit-xml-declaration") == "yes",
                ConformanceLevel = ConformanceLevel.Auto,
            };
            // A node that holds a document but no node of its own stands for the whole document,
            // so its root element is written; any other node writes itself.
            XmlNode xml = node.JavaXMLDoc != null && node.JavaXMLNode == null ? node.JavaXMLDoc.DocumentElement : node.JavaXMLNode;
            System.IO.MemoryStream buffer = new System.IO.MemoryStream();
            using (XmlWriter writer = XmlWriter.Create(buffer, settings))
            {
                if (!settings.OmitXmlDeclaration) writer.WriteStartDocument();
                string doctype = getOutputProperty("doctype-string");
                if (doctype != null) writer.WriteRaw((settings.Indent ? "\n" : "") + doctype);
                xml.WriteTo(writer);
            }
            byte[] bytes = buffer.ToArray();
            if (result.getWriter() != null)
            {
                // The text goes to a character stream, so no byte order mark comes with it.
                string text = settings.Encoding.GetString(bytes);
                result.getWriter().write(text.TrimStart('\ufeff'));
                result.getWriter().flush();
            }
            else
            {
                result.getOutputStream().write(bytes, 0, bytes.Length);
                result.getOutputStream().flush();
            }
        }
    }

    public class TransformerException : java.lang.Exception
    {
        public TransformerException(string message) : base(message) { }
    }
}
