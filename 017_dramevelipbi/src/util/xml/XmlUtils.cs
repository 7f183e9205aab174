/*
 * Static helpers over the W3C DOM: finding element children by name or by element-only position,
 * reading text and attributes, parsing strings into DOM trees, and serializing documents or nodes
 * to strings or files through JAXP transformers. The name-based lookups all build on isElementNode
 * and a scan of direct children. The child-of-child helpers first find the first matching child
 * and return null or an empty list when it is missing. Parser and transformer factories come from
 * FactoryAccess, except in toString, which makes its own. Checked failures are wrapped in
 * BIBaseRuntimeException or BIBaseException, except that toNode lets them propagate and toString
 * returns an empty string.
 */
using System;

using javax.xml.parsers;

using javax.xml.transform;
using javax.xml.transform.dom;
using javax.xml.transform.stream;

using org.w3c.dom;

using org.xml.sax;

using dramevel.ip.bi.@base.exception;

using java.io;

namespace dramevel.ip.bi.util.xml
{


	public sealed class XmlUtils : java.lang.Object
	{
		/// <summary>
		/// Charset name used to decode serialized document bytes into a string.
		/// </summary>
		public const string UTF_8 = "UTF-8";

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[IKVM.Attributes.LineNumberTable(new byte[]
	{
		37, 116
	})]
		public static bool isElementNode(Node node)
		{
			// Type 1 is the DOM ELEMENT_NODE constant, so text, comments and attributes all give
			// false.
			return node.getNodeType() == 1;
		}

		/// <summary>
		/// Scans direct children only, in document order, and returns the first element whose node
		/// name equals childNodeName exactly and case-sensitively. It returns null when nothing
		/// matches or there are no children. A prefixed element such as x:row matches only the full
		/// name "x:row".
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[IKVM.Attributes.LineNumberTable(new byte[]
	{
		112, 103, 103, 104, 107, 103, 108, 226, 59, 237,
		73
	})]
		public static Node getFirstChildElementNodeOfName(Node node, string childNodeName)
		{
			NodeList childNodes = node.getChildNodes();
			for (int i = 0; i < childNodes.getLength(); i++)
			{
				Node childNode = childNodes.item(i);
				if (isElementNode(childNode))
				{
					string nodeName = childNode.getNodeName();
					if (java.lang.String.instancehelper_equals(childNodeName, nodeName))
					{
						return childNode;
					}
				}
			}
			return null;
		}

		/// <summary>
		/// Uses the same scan as getFirstChildElementNodeOfName but collects every match in
		/// document order; with no match it returns an empty list, not null.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[IKVM.Attributes.Signature("(Lorg/w3c/dom/Node;Ljava/lang/String;)Ljava/util/List<Lorg/w3c/dom/Node;>;")]
		[IKVM.Attributes.LineNumberTable(new byte[]
	{
		160, 70, 135, 103, 103, 104, 107, 104, 109, 232,
		59, 237, 73
	})]
		public static java.util.List getChildElementNodes(Node node, string childNodeName)
		{
			// Capacity 1 is only an initial size; the list grows as matches are added.
			java.util.ArrayList list = new java.util.ArrayList(1);
			NodeList childNodes = node.getChildNodes();
			for (int i = 0; i < childNodes.getLength(); i++)
			{
				Node childNode = childNodes.item(i);
				if (isElementNode(childNode))
				{
					string nodeName = childNode.getNodeName();
					if (java.lang.String.instancehelper_equals(childNodeName, nodeName))
					{
						list.add(childNode);
					}
				}
			}
			return list;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[IKVM.Attributes.LineNumberTable(new byte[]
	{
		48, 116
	})]
		public static bool isTextNode(Node node)
		{
			// Type 3 is the DOM TEXT_NODE constant; CDATA sections have a different type and are
			// not counted.
			return node.getNodeType() == 3;
		}

		/// <summary>
		/// Returns the trimmed text of the first direct text child only. For &lt;a&gt; x
		/// &lt;b/&gt;y&lt;/a&gt; it yields "x" and ignores both "y" and the text inside b. With no
		/// text child it returns the empty string, not null.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[IKVM.Attributes.LineNumberTable(new byte[]
	{
		160, 112, 134, 103, 103, 104, 107, 108, 229, 60,
		237, 71
	})]
		public static string getNodeValue(Node node)
		{
			string value = "";
			NodeList childNodes = node.getChildNodes();
			for (int i = 0; i < childNodes.getLength(); i++)
			{
				Node childNode = childNodes.item(i);
				if (isTextNode(childNode))
				{
					value = java.lang.String.instancehelper_trim(childNode.getNodeValue());
					break;
				}
			}
			return value;
		}

		/// <summary>
		/// Returns null both for nodes without an attribute map, which in DOM are non-elements, and
		/// for a missing attribute. An attribute that is present but empty gives the empty string.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[IKVM.Attributes.LineNumberTable(new byte[]
	{
		160, 150, 103, 102, 162, 104, 102, 162, 103
	})]
		public static string getAttributeValueOfNode(Node node, string attribName)
		{
			NamedNodeMap attributes = node.getAttributes();
			if (attributes == null)
			{
				return null;
			}
			Node namedItem = attributes.getNamedItem(attribName);
			if (namedItem == null)
			{
				return null;
			}
			string nodeValue = namedItem.getNodeValue();
			return nodeValue;
		}

		/// <summary>
		/// Serializes the whole document with a default transformer into an in-memory byte buffer
		/// and then decodes the bytes with UTF_8. Configuration, transform and encoding failures
		/// are each rethrown as the unchecked BIBaseRuntimeException.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[IKVM.Attributes.LineNumberTable(new byte[]
	{
		161, 42, 130, 127, 20, 102, 145, 103, 103, 137,
		127, 78, 103, 210, 127, 25, 103, 146
	})]
		public static string writeDocumentToString(Document document, string charSetName)
		{
			Transformer transformer;
			try
			{
				transformer = FactoryAccess.getTransformerFactory().newTransformer();
			}
			catch (TransformerConfigurationException ex)
			{
				BIBaseRuntimeException.ne();
				throw new BIBaseRuntimeException(ex);
			}
			DOMSource xmlSource = new DOMSource(document);
			ByteArrayOutputStream byteArrayOutputStream = new ByteArrayOutputStream();
			StreamResult outputTarget = new StreamResult(byteArrayOutputStream);
			try
			{
				transformer.transform(xmlSource, outputTarget);
			}
			catch (TransformerException ex)
			{
				BIBaseRuntimeException.ne();
				throw new BIBaseRuntimeException(ex);
			}
			try
			{
				return byteArrayOutputStream.ToString(UTF_8);
			}
			catch (UnsupportedEncodingException ex)
			{
				BIBaseRuntimeException.ne();
				throw new BIBaseRuntimeException(ex);
			}
		}

		/// <summary>
		/// A private constructor keeps this static-only class from being instantiated.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[IKVM.Attributes.LineNumberTable(new byte[]
	{
		159, 186, 134
	})]
		private XmlUtils()
		{
		}

		/// <summary>
		/// Parses xmlString and returns a deep copy of its root element. The copy still belongs to
		/// the parsed document, so it must be imported or adopted before being inserted into
		/// another document. Parser, SAX and IO exceptions reach the caller unwrapped.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[IKVM.Attributes.LineNumberTable(new byte[]
	{
		8, 102, 135, 108, 109, 110, 134
	})]
		[IKVM.Attributes.Throws(new string[]
	{
		"javax.xml.parsers.ParserConfigurationException",
		"org.xml.sax.SAXException",
		"java.io.IOException"
	})]
		public static Node toNode(string xmlString)
		{
			DocumentBuilderFactory documentBuilderFactory = FactoryAccess.getDocumentBuilderFactory();
			DocumentBuilder documentBuilder = documentBuilderFactory.newDocumentBuilder();
			BufferedReader bufferedReader = new BufferedReader(new StringReader(xmlString));
			Document document = documentBuilder.parse(new InputSource(bufferedReader));
			// The true argument copies the whole subtree, not just the root element.
			Node result = document.getDocumentElement().cloneNode(true);
			bufferedReader.close();
			return result;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[IKVM.Attributes.LineNumberTable(new byte[]
	{
		26, 103
	})]
		public static string getNodeName(Node node)
		{
			string nodeName = node.getNodeName();
			return nodeName;
		}

		/// <summary>
		/// Gives false for any non-element, whatever its name; the name test is exact and
		/// case-sensitive.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[IKVM.Attributes.LineNumberTable(new byte[]
	{
		60, 107, 103, 138
	})]
		public static bool isElementNodeOfName(Node node, string name)
		{
			if (isElementNode(node))
			{
				string nodeName = node.getNodeName();
				return java.lang.String.instancehelper_equals(nodeName, name);
			}
			return false;
		}

		/// <summary>
		/// Counts every kind of child, so an element that holds only whitespace text still returns
		/// true.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[IKVM.Attributes.LineNumberTable(new byte[]
	{
		74, 103, 103
	})]
		public static bool hasChildNodes(Node node)
		{
			NodeList childNodes = node.getChildNodes();
			int length = childNodes.getLength();
			if (length > 0)
			{
				return true;
			}
			return false;
		}

		/// <summary>
		/// Returns the child element at the given zero-based position, or null for a negative or
		/// too large index. With children text, &lt;a/&gt;, comment, &lt;b/&gt; and index 1, a
		/// moves elementIndex from 0 to 1, and then b matches and is returned.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[IKVM.Attributes.LineNumberTable(new byte[]
	{
		88, 130, 103, 103, 103, 105, 108, 103, 131, 228,
		58, 232, 73
	})]
		public static Node getChildElementNode(Node node, int index)
		{
			// elementIndex counts element children only, so index 0 is the first element even when text or
			// comments come before it.
			int elementIndex = 0;
			NodeList childNodes = node.getChildNodes();
			int length = childNodes.getLength();
			for (int i = 0; i < length; i++)
			{
				Node childNode = childNodes.item(i);
				if (isElementNode(childNode))
				{
					if (elementIndex == index)
					{
						return childNode;
					}
					elementIndex++;
				}
			}
			return null;
		}

		/// <summary>
		/// Searches only the first child named childNodeName, so grandchildren under later children
		/// of the same name are ignored. Given
		/// &lt;r&gt;&lt;g&gt;&lt;x/&gt;&lt;/g&gt;&lt;g&gt;&lt;x/&gt;&lt;x/&gt;&lt;/g&gt;&lt;/r&gt;
		/// with ("g", "x"), it returns one node.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[IKVM.Attributes.Signature("(Lorg/w3c/dom/Node;Ljava/lang/String;Ljava/lang/String;)Ljava/util/List<Lorg/w3c/dom/Node;>;")]
		[IKVM.Attributes.LineNumberTable(new byte[]
	{
		160, 95, 135, 104, 102, 136
	})]
		public static java.util.List getGrandChildElementNodes(Node node, string childNodeName, string grandChildNodeName)
		{
			// Starts as an empty list, so a missing child yields an empty result rather than null.
			java.util.List list = new java.util.ArrayList(1);
			Node firstChildElementNodeOfName = getFirstChildElementNodeOfName(node, childNodeName);
			if (firstChildElementNodeOfName != null)
			{
				list = getChildElementNodes(firstChildElementNodeOfName, grandChildNodeName);
			}
			return list;
		}

		/// <summary>
		/// Returns null when the child element is missing. When the child exists but has no text
		/// child, it returns the empty string, because getNodeValue gives the empty string in that
		/// case.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[IKVM.Attributes.LineNumberTable(new byte[]
	{
		160, 134, 98, 104, 102, 135
	})]
		public static string getNodeValueOfChildElementNode(Node node, string childNodeName)
		{
			string result = null;
			Node firstChildElementNodeOfName = getFirstChildElementNodeOfName(node, childNodeName);
			if (firstChildElementNodeOfName != null)
			{
				result = getNodeValue(firstChildElementNodeOfName);
			}
			return result;
		}

		/// <summary>
		/// Missing child and missing attribute both give null, so callers cannot tell these apart.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[IKVM.Attributes.LineNumberTable(new byte[]
	{
		160, 174, 98, 104, 102, 136
	})]
		public static string getAttributeValueOfChildNode(Node node, string childNodeName, string attribName)
		{
			string result = null;
			Node firstChildElementNodeOfName = getFirstChildElementNodeOfName(node, childNodeName);
			if (firstChildElementNodeOfName != null)
			{
				result = getAttributeValueOfNode(firstChildElementNodeOfName, attribName);
			}
			return result;
		}

		/// <summary>
		/// Serializes any node, not only whole documents, with indented output and no XML
		/// declaration. It builds its own TransformerFactory instead of using FactoryAccess. Any
		/// transformer failure yields the empty string instead of an exception.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[IKVM.Attributes.LineNumberTable(new byte[]
	{
		160, 190, 130, 134, 127, 1, 191, 7, 103, 112,
		144, 102, 135, 104, 159, 36, 127, 8, 134, 135
	})]
		public static string toString(Node node)
		{
			TransformerFactory transformerFactory;
			try
			{
				transformerFactory = TransformerFactory.newInstance();
				try
				{
					// setFeature throws TransformerConfigurationException when the factory does
					// not support the feature; catching it lets serialization go on without it.
					transformerFactory.setFeature("http://javax.xml.XMLConstants/feature/secure-processing", true);
				}
				catch (TransformerConfigurationException)
				{
				}
			}
			catch (TransformerException)
			{
				return "";
			}
			string result;
			try
			{
				Transformer transformer = transformerFactory.newTransformer();
				transformer.setOutputProperty("omit-xml-declaration", "yes");
				transformer.setOutputProperty("indent", "yes");
				StringWriter stringWriter = new StringWriter();
				StreamResult outputTarget = new StreamResult(stringWriter);
				DOMSource xmlSource = new DOMSource(node);
				transformer.transform(xmlSource, outputTarget);
				result = stringWriter.ToString();
			}
			catch (TransformerException)
			{
				result = "";
			}
			return result;
		}

		/// <summary>
		/// Returns null instead of throwing for null or empty input. Whitespace-only input is not
		/// caught here and goes on to the parser. Configuration, parse and read errors become the
		/// checked BIBaseException.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[IKVM.Attributes.LineNumberTable(new byte[]
	{
		160, 227, 113, 162, 102, 98, 130, 127, 16, 102,
		177, 127, 62, 103, 114, 98, 146
	})]
		[IKVM.Attributes.Throws(new string[]
	{
		"dramevel.ip.bi.base.exception.BIBaseException"
	})]
		public static Document createDocument(string xml)
		{
			if (xml == null || java.lang.String.instancehelper_length(xml) == 0)
			{
				return null;
			}
			DocumentBuilderFactory documentBuilderFactory = FactoryAccess.getDocumentBuilderFactory();
			DocumentBuilder documentBuilder;
			try
			{
				documentBuilder = documentBuilderFactory.newDocumentBuilder();
			}
			catch (ParserConfigurationException ex)
			{
				BIBaseException.ggb();
				throw new BIBaseException(ex);
			}
			try
			{
				return documentBuilder.parse(new InputSource(new StringReader(xml)));
			}
			catch (SAXException ex)
			{
				BIBaseException.ggb();
				throw new BIBaseException(ex);
			}
			catch (IOException ex)
			{
				BIBaseException.ggb();
				throw new BIBaseException(ex);
			}
		}

		/// <summary>
		/// uri is used as a plain file path through java.io.File; an existing file at that path is
		/// overwritten. Configuration, open and transform failures become BIBaseRuntimeException.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[IKVM.Attributes.LineNumberTable(new byte[]
	{
		160, 254, 130, 127, 20, 102, 145, 103, 130, 127,
		24, 103, 146, 137, 127, 108, 127, 15, 127, 12,
		98, 135, 127, 7, 230, 69, 232, 56, 135, 127,
		7, 230, 70
	})]
		public static void writeDocumentToFile(Document fullDoc, string uri)
		{
			Transformer transformer;
			try
			{
				transformer = FactoryAccess.getTransformerFactory().newTransformer();
			}
			catch (TransformerConfigurationException ex)
			{
				BIBaseRuntimeException.ne();
				throw new BIBaseRuntimeException(ex);
			}
			DOMSource xmlSource = new DOMSource(fullDoc);
			FileOutputStream fileOutputStream;
			try
			{
				fileOutputStream = new FileOutputStream(new File(uri));
			}
			catch (FileNotFoundException ex)
			{
				BIBaseRuntimeException.ne();
				throw new BIBaseRuntimeException(ex);
			}
			StreamResult outputTarget = new StreamResult(fileOutputStream);
			try
			{
				transformer.transform(xmlSource, outputTarget);
			}
			catch (TransformerException ex)
			{
				BIBaseRuntimeException.ne();
				throw new BIBaseRuntimeException(ex);
			}
			finally
			{
				// The close runs whether or not the transform succeeded. Any failure to close is
				// ignored, so it cannot replace a transform exception that is already being
				// thrown.
				if (fileOutputStream != null)
				{
					try
					{
						fileOutputStream.close();
					}
					catch (IOException)
					{
					}
				}
			}
		}

		/// <summary>
		/// Convenience overload that passes UTF_8 as the charset name.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[IKVM.Attributes.LineNumberTable(403)]
		public static string writeDocumentToString(Document document)
		{
			return writeDocumentToString(document, UTF_8);
		}
	}
}
