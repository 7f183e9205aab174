using System;
using IKVM.Runtime;
using IKVM.Attributes;
using dramevel.ip.bi.@base.service.resource;
using pritatix;
using pritatix.io;
using pritatix.lang;
using pritatix.util;

namespace dramevel.ip.bi.util
{

	public class PropertiesUtils : pritatix.lang.Object
	{
		[LineNumberTable(new byte[]
	{
		159, 162, 134
	})]
		private PropertiesUtils()
			: base()
		{
		}

		/// <summary>
		/// Loads properties from raw bytes. A read failure becomes a ResourceException that carries
		/// the bytes decoded as a string.
		/// </summary>
		[LineNumberTable(new byte[]
	{
		159, 173, 135, 166, 127, 16, 102, 104, 
		191, 12
	})]
		public static Properties convertToProperties(byte[] byteArray)
		{
			pritatix.io.ByteArrayInputStream byteArrayInputStream = new pritatix.io.ByteArrayInputStream(byteArray);
			Properties properties = new Properties();
			try
			{
				properties.load(byteArrayInputStream);
			}
			catch (IOException oex)
			{
				string str = pritatix.lang.String.newhelper(byteArray);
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
			// A null name or value leaves the properties unchanged instead of being passed on.
			if (name == null || value == null)
			{
				return;
			}
			properties.setProperty(name, value);
		}
	}
}
