/*
 * Builds an XML DOM document step by step and serializes it to a stream. A stack of elements
 * tracks the insertion point: addNode appends a child to the top element and pushes it, and
 * nodeCompleted pops it. addElement, addNodeAttribute and setNodeValue write into the top element
 * without moving it. initialization must run first, because it creates the document with its root
 * at stack position 0. getReaderAndReset hands the built document to a reader and starts a new one
 * with the same root tag.
 */
using dramevel.ip.bi.@base.exception;


namespace dramevel.ip.bi.util.xml.impl
{
	using dramevel.ip.bi.@base.service.xml.@base;
	using BIBaseRuntimeException = dramevel.ip.bi.@base.exception.BIBaseRuntimeException;
	using ObjectFactoryService = dramevel.ip.bi.@base.service.objectfactory.ObjectFactoryService;
	using IObjectDescription = dramevel.ip.bi.@base.service.objectfactory.objecttypeaccess.IObjectDescription;
	using IDomReader = dramevel.ip.bi.@base.service.xml.IDomReader;
	using IDomReaderObjectDescription = dramevel.ip.bi.@base.service.xml.IDomReaderObjectDescription;
	using IDomWriter = dramevel.ip.bi.@base.service.xml.IDomWriter;
	using IDomWriterObjectDescription = dramevel.ip.bi.@base.service.xml.IDomWriterObjectDescription;
	using DocumentBuilder = javax.xml.parsers.DocumentBuilder;
	using DocumentBuilderFactory = javax.xml.parsers.DocumentBuilderFactory;
	using ParserConfigurationException = javax.xml.parsers.ParserConfigurationException;
	using DOMSource = javax.xml.transform.dom.DOMSource;
	using StreamResult = javax.xml.transform.stream.StreamResult;
	using Transformer = javax.xml.transform.Transformer;
	using TransformerException = javax.xml.transform.TransformerException;
	using TransformerFactory = javax.xml.transform.TransformerFactory;
	using IObjectTypeSupport = dramevel.ip.bi.@base.service.objectfactory.objecttypeaccess.IObjectTypeSupport;
	using System2 = java.lang.System2;
	using Document = org.w3c.dom.Document;
	using DOMImplementation = org.w3c.dom.DOMImplementation;
	using Element = org.w3c.dom.Element;
	using Node = org.w3c.dom.Node;

	public class DomWriter : BaseDomWriter, IDomWriter, IObjectTypeSupport
	{
	/// <summary>
	/// Open elements, from the root at index 0 up to the insertion point at focusStackPosition.
	/// Slots above it are null.
	/// </summary>
	internal Element[] focusStack;
	internal int focusStackPosition;
	/// <summary>
	/// Shared by all instances and built once under the class lock. Being volatile lets the
	/// double-checked null test see a fully assigned builder.
	/// </summary>
	private static volatile DocumentBuilder docBuilder;
	internal Document document;
	private IDomWriterObjectDescription objectDescription;
	/// <summary>
	/// Grows by copying into an array of minCapacity + 20. For example, length 50 with 51 required
	/// gives 71.
	/// </summary>
	private void ensureStackCapacity(int minCapacity)
	{
		if (focusStack.Length < minCapacity)
		{
			Element[] newStack = new Element[minCapacity + 20];
			System2.arraycopy(focusStack, 0, newStack, 0, focusStack.Length);
			focusStack = newStack;
		}
	}
	/// <summary>
	/// Resets the stack and creates a fresh document whose root element becomes the bottom of the
	/// stack. The writer drops its reference to any previous document.
	/// </summary>
	private void init(string rootTagName)
	{
		focusStack = new Element[50];
		focusStackPosition = 0;
		if (docBuilder == null)
		{
			lock (getClass())
			{
				if (docBuilder == null)
				{
					try
					{
						DocumentBuilderFactory factory = FactoryAccess.getDocumentBuilderFactory();
						factory.setNamespaceAware(true);
						docBuilder = factory.newDocumentBuilder();
					}
					catch (ParserConfigurationException e)
					{
						throw new BIBaseRuntimeException("DomWriterError", e);
					}
				}
			}
		}

		// Builders that do not support reset throw UnsupportedOperationException. That exception
		// is ignored and the builder is used as it is.
		try
		{
			docBuilder.reset();
		}
		catch (java.lang.UnsupportedOperationException)
		{
		}

		DOMImplementation implementation = docBuilder.getDOMImplementation();
		document = implementation.createDocument(string.Empty, rootTagName, null);
		focusStack[0] = document.getDocumentElement();
	}
	public DomWriter()
	{
	}
	public override void addNode(string name)
	{
		Element element = document.createElement(name);
		((Node)focusStack[focusStackPosition]).appendChild(element);
		// Increments first, then makes room for that index. At position 49 the index becomes 50,
		// so 51 slots are required and a 50-slot stack grows.
		focusStackPosition++;
		ensureStackCapacity(focusStackPosition + 1);
		focusStack[focusStackPosition] = element;
	}
	public override void addNode(string name, string nameAttributeValue)
	{
		Element element = document.createElement(name);
		// A null name attribute is simply omitted.
		if (nameAttributeValue != null)
		{
			element.setAttribute("name", nameAttributeValue);
		}

		((Node)focusStack[focusStackPosition]).appendChild(element);
		focusStackPosition++;
		ensureStackCapacity(focusStackPosition + 1);
		focusStack[focusStackPosition] = element;
	}
	public override void addNodeAttribute(string name, string value)
	{
		if (value != null)
		{
			focusStack[focusStackPosition].setAttribute(name, value);
		}
	}
	/// <summary>
	/// Each call appends another text node, so repeated calls add to the text rather than replace
	/// it.
	/// </summary>
	public override void setNodeValue(string value)
	{
		Element element = focusStack[focusStackPosition];
		((Node)element).appendChild(document.createTextNode(value));
	}
	/// <summary>
	/// Adds a leaf child with text while the focus stays put, so no nodeCompleted call is needed. A
	/// null value adds nothing.
	/// </summary>
	public override void addElement(string name, string value)
	{
		if (value != null)
		{
			Element element = document.createElement(name);
			((Node)element).appendChild(document.createTextNode(value));
			((Node)focusStack[focusStackPosition]).appendChild(element);
		}
	}
	/// <summary>
	/// Clears the slot so the stack holds no stale element. Each addNode needs exactly one matching
	/// call.
	/// </summary>
	public override void nodeCompleted()
	{
		focusStack[focusStackPosition] = null;
		focusStackPosition--;
	}
	/// <summary>
	/// Bit 1 of xmlMode omits the XML declaration and bit 2 turns indentation off. Mode 3 gives
	/// neither, and mode 0 gives both. Transformer errors are rethrown as BIBaseRuntimeException.
	/// </summary>
	public override void writeXml(java.io.OutputStream outputStream, long xmlMode)
	{
		try
		{
			TransformerFactory factory = FactoryAccess.getTransformerFactory();
			Transformer transformer = factory.newTransformer();
			transformer.setOutputProperty("method", "xml");
			if ((xmlMode & 1L) > 0L)
			{
				transformer.setOutputProperty("omit-xml-declaration", "yes");
			}
			else
			{
				transformer.setOutputProperty("omit-xml-declaration", "no");
			}

			transformer.setOutputProperty("encoding", "UTF-8");
			if ((xmlMode & 2L) > 0L)
			{
				transformer.setOutputProperty("indent", "no");
			}
			else
			{
				transformer.setOutputProperty("indent", "yes");
			}

			DOMSource source = new DOMSource(document);
			StreamResult result = new StreamResult(outputStream);
			transformer.transform(source, result);
		}
		catch (TransformerException e)
		{
			throw new BIBaseRuntimeException("DomWriterError", e);
		}
	}
	/// <summary>
	/// Uses the same mode bits but serializes with the html output method.
	/// </summary>
	public override void writeXml(java.io.OutputStream outputStream, long xmlMode, bool selfClosingTag)
	{
		try
		{
			TransformerFactory factory = FactoryAccess.getTransformerFactory();
			Transformer transformer = factory.newTransformer();
			transformer.setOutputProperty("method", "html");
			if ((xmlMode & 1L) > 0L)
			{
				transformer.setOutputProperty("omit-xml-declaration", "yes");
			}
			else
			{
				transformer.setOutputProperty("omit-xml-declaration", "no");
			}

			transformer.setOutputProperty("encoding", "UTF-8");
			if ((xmlMode & 2L) > 0L)
			{
				transformer.setOutputProperty("indent", "no");
			}
			else
			{
				transformer.setOutputProperty("indent", "yes");
			}

			DOMSource source = new DOMSource(document);
			StreamResult result = new StreamResult(outputStream);
			transformer.transform(source, result);
		}
		catch (TransformerException e)
		{
			throw new BIBaseRuntimeException("DomWriterError", e);
		}
	}
	/// <summary>
	/// The reader is handed this writer's current document object itself, and the writer keeps
	/// building on it.
	/// </summary>
	public override IDomReader getReader()
	{
		IDomReaderObjectDescription description = (IDomReaderObjectDescription) IDomReader.OBJECT_FACTORY_OBJECT_TYPE.createServiceDescription();
		description.addRootTagName(objectDescription.getRootTagName());
		description.setInput(document);
		return (IDomReader) ObjectFactoryService.getInstance().instantiateObject(null, description);
	}
	/// <summary>
	/// The reader is created before init replaces the document, so it keeps the finished tree while
	/// the writer restarts with an empty root.
	/// </summary>
	public override IDomReader getReaderAndReset()
	{
		IDomReaderObjectDescription description = (IDomReaderObjectDescription) IDomReader.OBJECT_FACTORY_OBJECT_TYPE.createServiceDescription();
		description.addRootTagName(objectDescription.getRootTagName());
		description.setInput(document);
		description.setSupportsRemoval(true);
		description.setSupportsRestart(true);
		IDomReader reader = (IDomReader) ObjectFactoryService.getInstance().instantiateObject(null, description);
		string rootTagName = document.getDocumentElement().getTagName();
		init(rootTagName);
		return reader;
	}
	public override IObjectDescription getObjectDescription()
	{
		return objectDescription;
	}
	public override void initialization(IObjectDescription objectDescription)
	{
		this.objectDescription = (IDomWriterObjectDescription) objectDescription;
		init(this .objectDescription.getRootTagName());
	}
	/// <summary>
	/// Accepts every description.
	/// </summary>
	public override bool isApplicable(IObjectDescription objectDescription)
	{
		return true;
	}
	/// <summary>
	/// Depth of the insertion point, where 0 is the root element.
	/// </summary>
	public override int getNodeLevel()
	{
		return focusStackPosition;
	}
	}
}
