using dramevel.ip.bi.@base.exception;


namespace dramevel.ip.bi.util.xml.impl
{
	using BaseDomReader = dramevel.ip.bi.@base.service.xml.@base.BaseDomReader;
	using IDomReaderObjectDescription = dramevel.ip.bi.@base.service.xml.IDomReaderObjectDescription;
	using IObjectDescription = dramevel.ip.bi.@base.service.objectfactory.objecttypeaccess.IObjectDescription;
	using UnsupportedOperationException = java.lang.UnsupportedOperationException;
	using System2 = java.lang.System2;
	using Document = org.w3c.dom.Document;
	using Element = org.w3c.dom.Element;
	using Node = org.w3c.dom.Node;

	/// <summary>
	/// Cursor over a DOM document that starts on the root element. firstChild steps down to the
	/// first child element and pushes the element it came from onto parents; childrenCompleted
	/// pops it again. next and hasMoreElements move along the element siblings of the current
	/// level; text, comments and other nodes are skipped.
	/// </summary>
	public class DomReader : BaseDomReader
	{
	internal Document document;
	internal Node current;
	internal Node[] parents;
	internal int depth;
	/// <summary>
	/// Set when next has run past the last element of the current level, so that
	/// childrenCompleted(false) can take the cursor back to the first one.
	/// </summary>
	internal bool levelCompleted;
	internal IObjectDescription objectDescription;
	private bool removal;
	private bool restartable;
	public DomReader()
	{
	}
	/// <summary>
	/// The input is a document, an XML string or a stream of XML. When root tag names are given,
	/// the document's root element must carry one of them.
	/// </summary>
	internal virtual void init(object input, string[] rootTagNames, bool supportsRemoval, bool supportsRestart)
	{
		document = input is Document ? (Document) input : parse(input);
		string rootName = document.getDocumentElement().getTagName();
		bool accepted = rootTagNames.Length == 0;
		foreach (string name in rootTagNames)
		{
			accepted |= java.lang.String.instancehelper_equals(name, rootName);
		}
		if (!accepted)
		{
			throw new BIBaseRuntimeException("DomReaderError: unexpected root element " + rootName);
		}
		removal = supportsRemoval;
		restartable = supportsRestart;
		parents = new Node[20];
		depth = 0;
		current = document.getDocumentElement();
		levelCompleted = false;
	}
	private static Document parse(object input)
	{
		try
		{
			javax.xml.parsers.DocumentBuilder builder = FactoryAccess.getDocumentBuilderFactory().newDocumentBuilder();
			if (input is java.io.InputStream)
			{
				return builder.parse((java.io.InputStream) input);
			}
			return builder.parse(new org.xml.sax.InputSource(new java.io.StringReader((string) input)));
		}
		catch (java.lang.Exception e)
		{
			throw new BIBaseRuntimeException("DomReaderError", e);
		}
	}
	private static Node skipToElement(Node node, bool forward)
	{
		while (node != null && !XmlUtils.isElementNode(node))
		{
			node = forward ? node.getNextSibling() : node.getPreviousSibling();
		}
		return node;
	}
	public override IObjectDescription getObjectDescription()
	{
		return objectDescription;
	}
	public override void initialization(IObjectDescription objectDescription)
	{
		this.objectDescription = objectDescription;
		IDomReaderObjectDescription description = (IDomReaderObjectDescription) objectDescription;
		init(description.getInput(), description.getRootTagNames(), description.supportsRemoval(), description.supportsRestart());
	}
	public override bool isApplicable(IObjectDescription objectDescription)
	{
		return true;
	}
	public override string getName()
	{
		return current.getNodeName();
	}
	/// <summary>
	/// A missing attribute reads as an empty string, as Element.getAttribute gives it.
	/// </summary>
	public override string getAttributeString(string name)
	{
		return ((Element) current).getAttribute(name);
	}
	public override string getAttributeString(string name, string defaultValue)
	{
		return hasAttribute(name) ? getAttributeString(name) : defaultValue;
	}
	public override bool hasAttribute(string name)
	{
		return ((Element) current).hasAttribute(name);
	}
	/// <summary>
	/// The text and CDATA children of the current element joined, or null when it has none.
	/// </summary>
	public override string getString()
	{
		string value = null;
		for (Node child = current.getFirstChild(); child != null; child = child.getNextSibling())
		{
			if (child.getNodeType() == 3 || child.getNodeType() == 4)
			{
				value = value == null ? child.getNodeValue() : value + child.getNodeValue();
			}
		}
		return value;
	}
	public override bool hasChildren()
	{
		return skipToElement(current.getFirstChild(), true) != null;
	}
	public override void firstChild()
	{
		stepDown(skipToElement(current.getFirstChild(), true));
	}
	/// <summary>
	/// Pushes the current element and moves onto the given child of it.
	/// </summary>
	internal virtual void stepDown(Node child)
	{
		if (depth == parents.Length)
		{
			Node[] newParents = new Node[depth + 20];
			System2.arraycopy(parents, 0, newParents, 0, depth);
			parents = newParents;
		}
		parents[depth++] = current;
		current = child;
		levelCompleted = false;
	}
	public override bool hasMoreElements()
	{
		return depth > 0 && current != null && skipToElement(current.getNextSibling(), true) != null;
	}
	/// <summary>
	/// At the last element the cursor stays where it is and false is returned.
	/// </summary>
	public override bool next()
	{
		Node sibling = depth > 0 && current != null ? skipToElement(current.getNextSibling(), true) : null;
		if (sibling == null)
		{
			levelCompleted = true;
			return false;
		}
		current = sibling;
		levelCompleted = false;
		return true;
	}
	/// <summary>
	/// Steps back up to the element that firstChild came from; on the root it does nothing.
	/// </summary>
	public override void childrenCompleted()
	{
		if (depth > 0)
		{
			current = parents[--depth];
			parents[depth] = null;
		}
		levelCompleted = false;
	}
	/// <summary>
	/// With true, as childrenCompleted(). With false the cursor stays on the current level: once
	/// next has run past its last element, it goes back to the first one so the level can be
	/// walked again; otherwise it does not move.
	/// </summary>
	public override void childrenCompleted(bool leaveLevel)
	{
		if (leaveLevel)
		{
			childrenCompleted();
		}
		else if (levelCompleted)
		{
			current = depth == 0 ? document.getDocumentElement() : skipToElement(parents[depth - 1].getFirstChild(), true);
			levelCompleted = false;
		}
	}
	public override bool supportsRestart()
	{
		return restartable;
	}
	public override void restart()
	{
		if (!restartable)
		{
			throw new UnsupportedOperationException();
		}
		while (depth > 0)
		{
			parents[--depth] = null;
		}
		current = document.getDocumentElement();
		levelCompleted = false;
	}
	public override bool supportsRemoval()
	{
		return removal;
	}
	/// <summary>
	/// Removes the current element and moves to the next element. Without one, the cursor goes to
	/// the previous element, or to none if the level is now empty, and false is returned.
	/// </summary>
	public override bool remove()
	{
		if (!removal)
		{
			throw new UnsupportedOperationException();
		}
		Node removed = current;
		Node following = skipToElement(removed.getNextSibling(), true);
		Node preceding = skipToElement(removed.getPreviousSibling(), false);
		parents[depth - 1].removeChild(removed);
		if (following != null)
		{
			current = following;
			return true;
		}
		current = preceding;
		levelCompleted = true;
		return false;
	}
	public override void removeAttribute(string name)
	{
		if (!removal)
		{
			throw new UnsupportedOperationException();
		}
		((Element) current).removeAttribute(name);
	}
	public override Node getCurrentNode()
	{
		return current;
	}
	public override string toString(Node node)
	{
		return XmlUtils.toString(node);
	}
	}
}
