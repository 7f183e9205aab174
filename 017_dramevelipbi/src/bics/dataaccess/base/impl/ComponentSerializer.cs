using System;
using System.Text;

using StringBuilder = pritatix.lang.StringBuilder;

using pritatix.util;

using dramevel.ip.bi.util.builder.bi;

namespace dramevel.ip.bi.bics.dataaccess.@base.impl
{
	/// <summary>
	/// Joins components with '/' and escapes every '/' and '\' in a component with a preceding '\';
	/// deserialize splits such a string back into its components.
	/// </summary>
	public class ComponentSerializer
	{
		/// <summary>
		/// A '/' is a separator only when an even number of backslashes comes right before it. For
		/// "a\/b/c" this gives ["a/b", "c"].
		/// </summary>
		public static string[] deserialize(string serialisation)
		{
			ArrayList arrayList = new ArrayList(3);
			int length = serialisation.Length;
			int num = 0;
			int num2 = 0;
			for (int i = 0; i < length; i++)
			{
				char c = serialisation[i];
				if (c == '/')
				{
					if ((num & 0x1) == 0)
					{
						arrayList.add(unEscapeComponent(serialisation.Substring(num2, i - num2)));
						num2 = i + 1;
					}
					num = 0;
				}
				else
				{
					if (c == '\\')
					{
						num++;
					}
					else
					{
						num = 0;
					}
				}
			}
			// num2 never exceeds length, so the text after the last separator is always added,
			// even if it is empty; "a/" gives ["a", ""] and "" gives [""].
			if (num2 <= length)
			{
				arrayList.add(unEscapeComponent(serialisation.Substring(num2)));
			}
			return (string[])arrayList.toArray((object[])new string[arrayList.size()]);
		}

		public static string serialize(string component)
		{
			return escapeComponent(component);
		}

		public static string serialize(string component1, string component2)
		{
			// A null component counts as 1 in the capacity estimate but writes nothing, so it
			// comes back as an empty string.
			BiStringBuilder nextAvailable = BiStringBuilderFactory.getNextAvailable(ikvm.runtime.Util.getClassFromTypeHandle(typeof(ComponentSerializer).TypeHandle), ((component1 != null) ? component1.Length : 1) + ((component2 != null) ? component2.Length : 1) + 5);
			escapeComponentIntoBiStringBuilder(component1, nextAvailable);
			nextAvailable.append('/');
			escapeComponentIntoBiStringBuilder(component2, nextAvailable);
			return nextAvailable.resolveAndRelease();
		}

		public static string serialize(string component1, string component2, string component3)
		{
			BiStringBuilder nextAvailable = BiStringBuilderFactory.getNextAvailable(ikvm.runtime.Util.getClassFromTypeHandle(typeof(ComponentSerializer).TypeHandle), ((component1 != null) ? component1.Length : 1) + ((component2 != null) ? component2.Length : 1) + ((component3 != null) ? component3.Length : 1) + 7);
			escapeComponentIntoBiStringBuilder(component1, nextAvailable);
			nextAvailable.append('/');
			escapeComponentIntoBiStringBuilder(component2, nextAvailable);
			nextAvailable.append('/');
			escapeComponentIntoBiStringBuilder(component3, nextAvailable);
			return nextAvailable.resolveAndRelease();
		}

		public static string serialize(string[] components)
		{
			int num = components.Length;
			if (num == 0)
			{
				// No components and one null component both give "", so the two cannot be told
				// apart when read back.
				return "";
			}
			if (num == 1)
			{
				return escapeComponent(components[0]);
			}
			string text = escapeComponent(components[0]);
			for (int i = 1; i < num; i++)
			{
				text = new StringBuilder(pritatix.lang.String.valueOf((object)text)).append("/").append(escapeComponent(components[i]))
					.ToString();
			}
			return text;
		}

		private static string escapeComponent(string component)
		{
			if (component == null)
			{
				return "";
			}
			int num = component.Length;
			BiStringBuilder biStringBuilder = null;
			// Scanning from the end lets each inserted backslash leave the indexes still to visit
			// unchanged. "a/b" becomes "a\/b".
			for (int num2 = num - 1; num2 >= 0; num2--)
			{
				char c = component[num2];
				if (c != '/' && c != '\\')
				{
					continue;
				}
				if (biStringBuilder == null)
				{
					biStringBuilder = BiStringBuilderFactory.getNextAvailable(ikvm.runtime.Util.getClassFromTypeHandle(typeof(ComponentSerializer).TypeHandle), component.Length + 4);
					// The builder is taken only at the first special character; a component
					// without one is returned as it is.
					biStringBuilder.append(component);
				}
				biStringBuilder.insert(num2, '\\');
			}
			if (biStringBuilder != null)
			{
				return biStringBuilder.resolveAndRelease();
			}
			return component;
		}

		private static void escapeComponentIntoBiStringBuilder(string component, BiStringBuilder builder)
		{
			if (component == null)
			{
				return;
			}
			int num = component.Length;
			// num2 is the builder length before the append, so component indexes are shifted by it
			// to reach the copy inside the builder.
			int num2 = builder.length();
			builder.append(component);
			for (int num3 = num - 1; num3 >= 0; num3--)
			{
				char c = component[num3];
				if (c != '/' && c != '\\')
				{
					continue;
				}
				builder.insert(num3 + num2, '\\');
			}
		}

		private static string unEscapeComponent(string component)
		{
			int count = component.Length;
			int num2 = 0;
			BiStringBuilder biStringBuilder = null;
			// A trailing lone backslash is kept because the loop stops before the last character.
			for (int i = 0; i < count - 1; i++)
			{
				if (component[i] == '\\')
				{
					if (biStringBuilder == null)
					{
						biStringBuilder = BiStringBuilderFactory.getNextAvailable(ikvm.runtime.Util.getClassFromTypeHandle(typeof(ComponentSerializer).TypeHandle), component);
					}
					char c = component[i + 1];
					if (c == '/' || c == '\\')
					{
						// num2 counts the characters already deleted, so i - num2 is the matching
						// position in the shortened builder; i++ skips the escaped character so
						// "\\\\" gives one backslash.
						biStringBuilder.deleteCharAt(i - num2);
						i++;
						num2++;
					}
				}
			}
			if (biStringBuilder != null)
			{
				return biStringBuilder.resolveAndRelease();
			}
			return component;
		}
	}
}
