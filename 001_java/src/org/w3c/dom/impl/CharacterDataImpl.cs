/*
 * Exposes a native XmlCharacterData through the DOM CharacterData interface by handing it to the
 * NodeImpl base, which keeps it as JavaXMLNode and supplies navigation, names and values. Every
 * CharacterData member here throws MethodNotImplementedException naming the class and the
 * operation, so reading the character data goes through inherited members such as getNodeValue or
 * getTextContent.
 */
using org.w3c.dom;

namespace org.w3c.dom.impl
{
    public class CharacterDataImpl : NodeImpl, org.w3c.dom.CharacterData, org.w3c.dom.Node
    {
        /// <summary>
        /// No other state is kept: all reads go to the native node passed in, so changes made to it
        /// directly are seen through the wrapper.
        /// </summary>
        public CharacterDataImpl(System.Xml.XmlCharacterData xc) : base(xc)
        {
        }

        /// <summary>
        /// Callers that need the text can use the inherited getNodeValue, which returns the native
        /// node's Value, the character data itself.
        /// </summary>
        public string getData()
        {
            throw new Java.runtime.MethodNotImplementedException("org.w3c.dom.impl.CharacterDataImpl", "getData",
                "The method or operation is not implemented.");
        }

        public void setData(string data)
        {
            throw new Java.runtime.MethodNotImplementedException("org.w3c.dom.impl.CharacterDataImpl", "setData(string)",
                "The method or operation is not implemented.");
        }

        public int getLength()
        {
            throw new Java.runtime.MethodNotImplementedException("org.w3c.dom.impl.CharacterDataImpl", "getLenght",
                "The method or operation is not implemented.");
        }

        public string substringData(int offset, int count)
        {
            throw new Java.runtime.MethodNotImplementedException("org.w3c.dom.impl.CharacterDataImpl",
                "substringData(int,int)", "The method or operation is not implemented.");
        }

        /// <summary>
        /// Edits have to be made on the native XmlCharacterData; the wrapper reads it live, so they
        /// show up through getNodeValue.
        /// </summary>
        public void appendData(string arg)
        {
            throw new Java.runtime.MethodNotImplementedException("org.w3c.dom.impl.CharacterDataImpl",
                "appendData(string)", "The method or operation is not implemented.");
        }

        public void insertData(int offset, string arg)
        {
            throw new Java.runtime.MethodNotImplementedException("org.w3c.dom.impl.CharacterDataImpl",
                "insertData(int,string)", "The method or operation is not implemented.");
        }

        public void deleteData(int offset, int count)
        {
            throw new Java.runtime.MethodNotImplementedException("org.w3c.dom.impl.CharacterDataImpl",
                "deleteData(int,int)", "The method or operation is not implemented.");
        }

        public void replaceData(int offset, int count, string arg)
        {
            throw new Java.runtime.MethodNotImplementedException("org.w3c.dom.impl.CharacterDataImpl",
                "replaceData(int,int,string)", "The method or operation is not implemented.");
        }
    }
}
