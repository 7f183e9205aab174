/*
 * DocumentImpl.createTextNode builds these from a native XmlText owned by that document. The node
 * stays detached until appendChild, which accepts it because it is a Text. Text children read back
 * through the NodeImpl getters or NodeListImpl are wrapped as ElementImpl or NodeImpl, not
 * TextImpl, so the text methods cannot be reached that way.
 */
using org.w3c.dom;

namespace org.w3c.dom.impl
{
    /// <summary>
    /// Text node wrapper; the base class already handles value and text content, and the
    /// text-specific methods below all throw.
    /// </summary>
    public class TextImpl : CharacterDataImpl, Text, CharacterData, Node
    {
        public TextImpl(System.Xml.XmlText xt) : base(xt)
        {
        }

        /// <summary>
        /// To change text, append a new node from createTextNode, since setNodeValue and setData
        /// throw too.
        /// </summary>
        public Text splitText(int offset)
        {
            throw new Java.runtime.MethodNotImplementedException("org.w3c.dom.impl.TextImpl", "splitText(int)",
                "The method or operation is not implemented.");
        }

        public bool isElementContentWhitespace()
        {
            throw new Java.runtime.MethodNotImplementedException("org.w3c.dom.impl.TextImpl",
                "isElementContentWhitespace", "The method or operation is not implemented.");
        }

        public string getWholeText()
        {
            throw new Java.runtime.MethodNotImplementedException(
                "org.w3c.dom.impl.TextImpl", "getWholeText",
                "The method or operation is not implemented.");
        }

        public Text replaceWholeText(string content)
        {
            throw new Java.runtime.MethodNotImplementedException(
                "org.w3c.dom.impl.TextImpl", "replaceWholeText(string)",
                "The method or operation is not implemented.");
        }
    }
}
