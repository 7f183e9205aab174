/*
 * Hands out XML parser and transformer factories, calling MemoryCheck.assureCheckPoint(1024)
 * before each. Transformer factories are either reused per thread, when the
 * FAST_TRANSFORMER_FACTORY_CREATION system property is true, or created fresh with the
 * secure-processing feature requested.
 */
using System;using IKVM.Attributes;using java.lang.annotation;namespace dramevel.ip.bi.util.xml{



using TransformerConfigurationException = javax.xml.transform.TransformerConfigurationException;
using TransformerFactory = javax.xml.transform.TransformerFactory;

using MemoryCheck = dramevel.ip.bi.util.memory.MemoryCheck;

public sealed class FactoryAccess : java.lang.Object
{

	/// <summary>
	/// Holds one TransformerFactory per thread; it is read only on the fast path of
	/// getTransformerFactory.
	/// </summary>
	[Signature("Ljava/lang/ThreadLocal<Ljavax/xml/transform/TransformerFactory;>;")]
	private static java.lang.ThreadLocal tls_transformerFactory = new dramevel.ip.bi.util.xml.TransformerFactoryThreadLocal();

	/// <summary>
	/// Class object used as the lock in getTransformerFactory, set lazily on the first call.
	/// </summary>
	private static object classObject;

	[LineNumberTable(new byte[]{159, 174, 170, 226, 71, 230, 70})]
	public static javax.xml.parsers.DocumentBuilderFactory getDocumentBuilderFactory()
	{
			dramevel.ip.bi.util.memory.MemoryCheck.assureCheckPoint(1024);
			javax.xml.parsers.DocumentBuilderFactory documentBuilderFactory = javax.xml.parsers.DocumentBuilderFactory.newInstance();
			return documentBuilderFactory;
	}

	[Modifiers(Modifiers.Synchronized | Modifiers.Static)]
	[LineNumberTable(new byte[]{159, 124, 95, 3, 106, 98, 111, 112, 103, 101, 134, 127, 12, 230, 69})]
	public static TransformerFactory getTransformerFactory()
	{
			if (classObject == null)
			{
				classObject = ikvm.runtime.Util.getClassFromTypeHandle(typeof(dramevel.ip.bi.util.xml.FactoryAccess).TypeHandle);
			}
			object lockObject;
			System.Threading.Monitor.Enter(lockObject = classObject);
			TransformerFactory result;
		try
		{
			dramevel.ip.bi.util.memory.MemoryCheck.assureCheckPoint(1024);
			// Boolean.getBoolean is true only when the system property equals "true", ignoring
			// case; it is read on every call.
			if (java.lang.Boolean.getBoolean("dramevel.ip.bi.util.xml.FactoryAccess.FAST_TRANSFORMER_FACTORY_CREATION"))
			{
				TransformerFactory transformerFactory = (TransformerFactory)dramevel.ip.bi.util.xml.FactoryAccess.tls_transformerFactory.@get();
				// The per-thread factory is reused, so the resolver is cleared to keep one set by
				// an earlier caller on this thread from carrying over.
				transformerFactory.setURIResolver(null);
				result = transformerFactory;
			}
			else
			{
				TransformerFactory transformerFactory = TransformerFactory.newInstance();
				try
				{
					// If the implementation rejects the feature, the exception is swallowed and
					// the factory is returned without it.
					transformerFactory.setFeature("http://javax.xml.XMLConstants/feature/secure-processing", true);
				}
				catch (TransformerConfigurationException)
				{
				}
				result = transformerFactory;
			}
		}
		finally
		{
			System.Threading.Monitor.Exit(lockObject);
		}
		return result;
	}

	[Modifiers(Modifiers.Private)]
	[LineNumberTable(new byte[]{159, 162, 134})]
	private FactoryAccess()
	{
	}

	[LineNumberTable(new byte[]{47, 170, 226, 71, 230, 70})]
	public static javax.xml.parsers.SAXParserFactory getSAXParserFactory()
	{
			dramevel.ip.bi.util.memory.MemoryCheck.assureCheckPoint(1024);
			javax.xml.parsers.SAXParserFactory sAXParserFactory = javax.xml.parsers.SAXParserFactory.newInstance();
			return sAXParserFactory;
	}
}
}
