namespace dramevel.ip.bi.util.xml.impl
{
	using IDomModifier = dramevel.ip.bi.@base.service.xml.IDomModifier;
	using IDomModifierObjectDescription = dramevel.ip.bi.@base.service.xml.IDomModifierObjectDescription;
	using IObjectDescription = dramevel.ip.bi.@base.service.objectfactory.objecttypeaccess.IObjectDescription;
	using Element = org.w3c.dom.Element;
	using Node = org.w3c.dom.Node;

	/// <summary>
	/// A DomReader cursor that also changes the document: addNode appends a child element to the
	/// current element and moves onto it until nodeCompleted, the attribute and text calls change
	/// the current element, and ToString gives the changed document as XML.
	/// </summary>
	public class DomModifier : DomReader, IDomModifier
	{
	public DomModifier()
	{
	}
	public override void initialization(IObjectDescription objectDescription)
	{
		this.objectDescription = objectDescription;
		IDomModifierObjectDescription description = (IDomModifierObjectDescription) objectDescription;
		init(description.getInput(), description.getRootTagNames(), description.supportsRemoval(), description.supportsRestart());
	}
	public virtual void addNode(string name)
	{
		addNode(name, null);
	}
	/// <summary>
	/// A null nameAttributeValue leaves out the "name" attribute.
	/// </summary>
	public virtual void addNode(string name, string nameAttributeValue)
	{
		Element element = document.createElement(name);
		if (nameAttributeValue != null)
		{
			element.setAttribute("name", nameAttributeValue);
		}
		current.appendChild(element);
		stepDown(element);
	}
	public virtual void nodeCompleted()
	{
		childrenCompleted();
	}
	/// <summary>
	/// Sets or overwrites the attribute of the current element; a null value is skipped.
	/// </summary>
	public virtual void addNodeAttribute(string name, string value)
	{
		if (value != null)
		{
			((Element) current).setAttribute(name, value);
		}
	}
	/// <summary>
	/// Replaces the text of the current element; its child elements stay.
	/// </summary>
	public virtual void setNodeValue(string value)
	{
		Node child = current.getFirstChild();
		while (child != null)
		{
			Node nextChild = child.getNextSibling();
			if (child.getNodeType() == 3 || child.getNodeType() == 4)
			{
				current.removeChild(child);
			}
			child = nextChild;
		}
		current.appendChild(document.createTextNode(value));
	}
	public override string ToString()
	{
		return XmlUtils.writeDocumentToString(document);
	}
	}
}
