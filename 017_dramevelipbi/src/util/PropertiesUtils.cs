/*
 * Static helpers for java.util.Properties; the private constructor keeps the class from being
 * instantiated. convertToProperties parses a byte array as properties text and turns a load
 * IOException into a ResourceException with code "0001". setProperty silently skips null names or
 * values, which Properties itself would reject.
 */
using System;
using IKVM.Runtime;
using IKVM.Attributes;
using dramevel.ip.bi.@base.service.resource;
using java;
using java.io;
using java.lang;
using java.util;

namespace dramevel.ip.bi.util
{

	public class PropertiesUtils : java.lang.Object
	{
		[LineNumberTable(new byte[]
	{
		159, 162, 134
	})]
		private PropertiesUtils()
			: base()
		{
		}

		[LineNumberTable(new byte[]
	{
		159, 173, 135, 166, 127, 16, 102, 104, 
		191, 12
	})]
		public static Properties convertToProperties(byte[] byteArray)
		{
			java.io.ByteArrayInputStream byteArrayInputStream = new java.io.ByteArrayInputStream(byteArray);
			Properties properties = new Properties();
			try
			{
				// Properties.load on a byte stream reads the bytes as ISO-8859-1.
				properties.load(byteArrayInputStream);
			}
			catch (IOException oex)
			{
				// The raw bytes are decoded with the platform default charset so the failing input
				// can be included in the exception, alongside the original IOException as its
				// cause.
				string str = java.lang.String.newhelper(byteArray);
				ResourceException.ng();
				throw Throwable.__unmap(new ResourceException(ikvm.runtime.Util.getClassFromTypeHandle(typeof(PropertiesUtils).TypeHandle), "0001", new object[]
				{
					str
				}, oex));
			}
			return properties;
		}

		[LineNumberTable(new byte[]
	{
		3, 108, 137
	})]
		public static void setProperty(Properties properties, string name, string value)
		{
			// Returning early leaves any existing value for the name unchanged.
			if (name == null || value == null)
			{
				return;
			}
			properties.setProperty(name, value);
		}
	}
}
