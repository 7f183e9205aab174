/*
 * Declares DOM interfaces: Node carries tree navigation, child edits, attributes and text, and its
 * subtypes add members only on Document and Element. Navigation yields Node, NodeList or
 * NamedNodeMap, so callers walk the tree through these three types.
 */
namespace org.w3c.dom
{
	public interface Node
	{
		string getNodeName();

		string getNodeValue();

		/// <summary>
		/// Many subtypes here declare no members, so this short code or a type check is how callers
		/// tell node kinds apart.
		/// </summary>
		short getNodeType();

		Node getParentNode();

		NodeList getChildNodes();

		Node getFirstChild();

		Node getPreviousSibling();

		Node getNextSibling();

		Node removeChild(Node oldChild);

		NamedNodeMap getAttributes();

		bool hasAttributes();

		string getTextContent();

		Node appendChild(Node newChild);

		/// <summary>
		/// deep chooses whether the subtree under this node is copied too.
		/// </summary>
		Node cloneNode(bool deep);
	}
	public interface Attr : Node
	{
	}
	public interface CharacterData : Node
	{
	}
	public interface Comment : CharacterData
	{
	}
	public interface Text : CharacterData
	{
	}
	/// <summary>
	/// CDATASection extends Text, so any code that takes a Text also takes CDATA sections.
	/// </summary>
	public interface CDATASection : Text
	{
	}
	public interface Document : Node
	{
		Element getDocumentElement();

		Element createElement(string tagName);

		Text createTextNode(string data);

		NodeList getElementsByTagName(string tagname);
	}
	public interface DocumentFragment : Node
	{
	}
	public interface DocumentType : Node
	{
	}
	public interface Element : Node
	{
		string getTagName();

		string getAttribute(string name);

		bool hasAttribute(string name);

		void setAttribute(string name, string value);

		void removeAttribute(string name);

		NodeList getElementsByTagName(string name);
	}
	public interface EntityReference : Node
	{
	}
	public interface ProcessingInstruction : Node
	{
	}
	public interface DOMConfiguration
	{
	}
	public interface DOMImplementation
	{
		Document createDocument(string namespaceURI, string qualifiedName, DocumentType doctype);
	}
	public interface NamedNodeMap
	{
		Node getNamedItem(string name);
	}
	public interface NodeList
	{
		/// <summary>
		/// Indexes run from zero to getLength minus one.
		/// </summary>
		Node item(int index);

		int getLength();
	}
	public interface TypeInfo
	{
	}
	public interface UserDataHandler
	{
	}
}
