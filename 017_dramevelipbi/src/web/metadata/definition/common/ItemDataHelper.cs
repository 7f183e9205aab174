/*
 * Loads widget item data and images as class-path resources next to a given class. File names are
 * built from a folder prefix and a widget id. loadDataXml is the shared reader: it turns any
 * missing resource or read failure into null. The other methods turn that null into an empty
 * result instead of failing. When no class is given, every loader returns its empty result.
 */
using System.Runtime.CompilerServices;
using java;
using java.lang;
using IKVM.Attributes;

namespace dramevel.ip.bi.web.metadata.definition.common
{
	internal sealed class ItemDataHelper : Object
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		[Signature("(Ljava/lang/String;Ljava/lang/String;Ljava/lang/Class<*>;)Lcom/sap/ip/bi/base/parameter/IParameterList;")]
		[LineNumberTable(new byte[]
		{
			159,
			157,
			98,
			159,
			2,
			136,
			102,
			103,
			101,
			134
		})]
		internal static dramevel.ip.bi.@base.parameter.IParameterList loadItemData(string componentFolder, string widgetId, Class clazz)
		{
			// The folder is prepended with no separator, so it must end with its own separator.
			// Example: "items/" and "w1" give "items/w1.xml".
			string fileName = new java.lang.StringBuilder(String.valueOf((object)componentFolder)).append(widgetId).append(".xml").ToString();
			string xml = dramevel.ip.bi.web.metadata.definition.common.ItemDataHelper.loadDataXml(fileName, clazz);
			dramevel.ip.bi.@base.parameter.IParameterList result;
			if (xml != null)
			{
				result = dramevel.ip.bi.@base.parameter.ParameterConverter.createFromXmlString(xml);
			}
			else
			{
				// A missing or unreadable file yields an empty parameter list, not null.
				result = dramevel.ip.bi.@base.parameter.ParameterFactory.createParameterList();
			}
			return result;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[Signature("(Ljava/lang/String;Ljava/lang/Class<*>;)Ljava/lang/String;")]
		[LineNumberTable(new byte[]
		{
			159,
			191,
			130,
			134,
			130,
			127,
			38,
			230,
			69,
			134,
			103,
			127,
			12,
			230,
			69
		})]
		public static string loadDataXml(string fileName, Class clazz)
		{
			// Returns null if the class is null, the resource is missing, or reading fails.
			// Otherwise the bytes are decoded as UTF-8.
			string result = null;
			if (clazz != null)
			{
				java.io.InputStream inputStream = null;
				try
				{
					inputStream = clazz.getResourceAsStream(fileName);
				}
				catch (System.Exception ex)
				{
					// Converts the caught exception to its Java form. Any Java exception is
					// swallowed and leaves the stream null. Anything else is rethrown.
					ex = (java.lang.Exception)Throwable.__map(ex, typeof(java.lang.Exception), true);
					if (ex == null)
					{
						throw;
					}
				}
				if (inputStream != null)
				{
					try
					{
						byte[] input = dramevel.ip.bi.util.StreamUtils.readInputStream(inputStream);
						result = String.newhelper(input, "UTF-8");
					}
					catch (java.io.IOException)
					{
					}
				}
			}
			return result;
		}

		/// <summary>
		/// Private, so the helper is used only through its static methods.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[]
		{
			23,
			134
		})]
		private ItemDataHelper()
		{

		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[Signature("(Ljava/lang/String;Ljava/lang/String;Ljava/lang/Class<*>;)Lcom/sap/ip/bi/util/OrderedUniqueStringStorage;")]
		[LineNumberTable(new byte[]
		{
			159,
			171,
			134,
			134,
			135,
			127,
			18,
			136,
			102,
			104,
			234,
			57,
			233,
			75
		})]
		internal static dramevel.ip.bi.util.OrderedUniqueStringStorage loadNumberedItemDatas(string componentFolder, string widgetId, Class clazz)
		{
			dramevel.ip.bi.util.OrderedUniqueStringStorage orderedUniqueStringStorage = new dramevel.ip.bi.util.OrderedUniqueStringStorage();
			if (clazz != null)
			{
				// Probes suffixes 0 through 9 and allows gaps. Example: only "items/w1.3.xml"
				// present gives one entry, key "3". Higher numbers are never checked.
				for (int i = 0; i < 10; i++)
				{
					string fileName = new java.lang.StringBuilder(String.valueOf((object)componentFolder)).append(widgetId).append(".").append(i).append(".xml").ToString();
					string xml = dramevel.ip.bi.web.metadata.definition.common.ItemDataHelper.loadDataXml(fileName, clazz);
					if (xml != null)
					{
						string key = String.valueOf(i);
						orderedUniqueStringStorage.addElement(key, xml);
					}
				}
			}
			return orderedUniqueStringStorage;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[Signature("(Ljava/lang/String;Ljava/lang/String;Ljava/lang/Class<*>;)[B")]
		[LineNumberTable(new byte[]
		{
			28,
			135,
			134,
			98,
			159,
			12,
			127,
			38,
			230,
			69,
			134,
			127,
			7,
			230,
			69
		})]
		public static byte[] loadImage(string componentFolder, string widgetId, Class clazz)
		{
			// Starts as an empty array, so callers never receive null.
			byte[] array = new byte[0];
			if (clazz != null)
			{
				java.io.InputStream inputStream = null;
				// Unlike the XML names, a dot goes between folder and widget id. Example: "img"
				// and "w1" give "img.w1.gif".
				string fileName = new java.lang.StringBuilder(String.valueOf((object)componentFolder)).append(".").append(widgetId).append(".gif").ToString();
				try
				{
					inputStream = clazz.getResourceAsStream(fileName);
				}
				catch (System.Exception ex)
				{
					ex = (java.lang.Exception)Throwable.__map(ex, typeof(java.lang.Exception), true);
					if (ex == null)
					{
						throw;
					}
				}
				if (inputStream != null)
				{
					try
					{
						array = dramevel.ip.bi.util.StreamUtils.readInputStream(inputStream);
					}
					catch (java.io.IOException)
					{
					}
				}
			}
			return array;
		}
	}
}
