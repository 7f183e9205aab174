using System;
using java.lang;
using org.w3c.dom;

namespace org.w3c.dom.impl
{
    /// <summary>
    /// Lazy wrapper list over a native XmlNodeList; the wrapper array is sized when the list
    /// is built and grows if the native list grows.
    /// </summary>
    public class NodeListImpl : java.lang.Object, NodeList
    {
        private NodeImpl[] nodelist;
        private System.Xml.XmlNodeList localxmlnodelist;

        public NodeListImpl(System.Xml.XmlNodeList xmlnodelist)
        {
            this.localxmlnodelist = xmlnodelist;
            this.nodelist = new NodeImpl[xmlnodelist.Count];
        }

        public Node item(int index)
        {
            // Indexes past the end give null; a negative index is not checked and throws from the
            // array access.
            if (index >= this.localxmlnodelist.Count)
            {
                return null;
            }

            if (index >= this.nodelist.Length)
            {
                System.Array.Resize(ref this.nodelist, this.localxmlnodelist.Count);
            }

            if (this.nodelist[index] == null)
            {
                // Every item is wrapped as an ElementImpl, whatever its native node type.
                nodelist[index] = new ElementImpl(this.localxmlnodelist[index]);
            }

            return nodelist[index];
        }

        public int getLength()
        {
            return this.localxmlnodelist.Count;
        }
    }
}
