/*
 * Parses XML strings into org.w3c DOM documents and writes documents back with a javax.xml
 * Transformer. Parse makes a new factory and builder on each call and reads the string through a
 * StringReader wrapped in an InputSource. The facts check tag names, attributes, element lists
 * that follow later changes, the last child of a document, the transformer's output and the
 * refusal of malformed input.
 */
using org.w3c.dom;
using org.w3c.dom.impl;
using javax.xml.parsers;
using javax.xml.transform;
using javax.xml.transform.dom;
using javax.xml.transform.stream;
using Xunit;

namespace Program.Tests.Java
{
    /// <summary>
    /// The XML round trip that the engine's state is saved and restored by.
    /// </summary>
    public class XmlTests
    {
        /// <summary>
        /// Parse errors surface from parse as SAXException; nothing is caught here.
        /// </summary>
        private static Document Parse(string xml)
            => DocumentBuilderFactory.newInstance().newDocumentBuilder().parse(new org.xml.sax.InputSource(new java.io.StringReader(xml)));

        [Fact]
        public void AParsedDocumentAnswersItsElementsAndAttributes()
        {
            Element root = Parse("<state version=\"2\"><item id=\"a\"/><item id=\"b\"/></state>").getDocumentElement();
            Assert.Equal("state", root.getTagName());
            Assert.Equal("2", root.getAttribute("version"));
            Assert.False(root.hasAttribute("missing"));
            NodeList items = root.getElementsByTagName("item");
            Assert.Equal(2, items.getLength());
            // item(1) is the second item in document order, whose id is "b".
            Assert.Equal("b", ((Element)items.item(1)).getAttribute("id"));
        }

        [Fact]
        public void MalformedXmlIsRefusedWithSaxException()
        {
            // A root element that is never closed is malformed.
            Assert.Throws<org.xml.sax.SAXException>(() => Parse("<state>"));
        }

        [Fact]
        public void TheTransformerWritesTheDocumentBack()
        {
            Document document = DocumentBuilderFactory.newInstance().newDocumentBuilder().newDocument();
            Element root = document.createElement("state");
            root.setAttribute("version", "2");
            document.appendChild(root);
            Transformer transformer = TransformerFactory.newInstance().newTransformer();
            // Without the declaration, the output begins at the root element; the expected text
            // keeps a space before "/>".
            transformer.setOutputProperty("omit-xml-declaration", "yes");
            java.io.StringWriter writer = new java.io.StringWriter();
            transformer.transform(new DOMSource(document), new StreamResult(writer));
            Assert.Equal("<state version=\"2\" />", writer.ToString());
        }

        [Fact]
        public void AnElementListFollowsChildrenAddedAfterItWasRead()
        {
            Document document = Parse("<state><item/></state>");
            Element root = document.getDocumentElement();
            NodeList items = root.getElementsByTagName("item");
            Assert.NotNull(items.item(0));
            // The list was read while it held one item; after a child is appended it reports two,
            // so the list follows the tree rather than holding a snapshot.
            root.appendChild(document.createElement("item"));
            Assert.Equal(2, items.getLength());
            Assert.Equal("item", items.item(1).getNodeName());
        }

        [Fact]
        public void ADocumentAnswersItsLastChild()
        {
            // The comment comes before the root element, so the document's last child is the
            // element "state"; a new, empty document has no last child and answers null.
            NodeImpl document = (NodeImpl)Parse("<!-- saved --><state><item/></state>");
            Assert.Equal("state", document.getLastChild().getNodeName());
            Assert.Null(((NodeImpl)DocumentBuilderFactory.newInstance().newDocumentBuilder().newDocument()).getLastChild());
        }
    }
}
