/*
 * Joins strings into one with '/' as the separator and splits them back. Inside each component,
 * '/' and '\' are escaped with a preceding backslash. A null component is written as nothing, so
 * null and "" both read back as "". deserialize splits only at a '/' that follows an even run of
 * backslashes, then unescapes each piece.
 */
using System;
using System.Text;

using StringBuilder = java.lang.StringBuilder;

using java.util;

using dramevel.ip.bi.util.builder.bi;

namespace dramevel.ip.bi.bics.dataaccess.@base.impl
{
	public class ComponentSerializer
	{
		/// <summary>
		/// backslashes counts the run of backslashes just before the current character, and an odd
		/// count means the '/' is escaped. For "a\/b/c", the '/' at index 2 follows one backslash
		/// and stays in the text. The '/' at index 4 splits, giving "a/b" and "c".
		/// </summary>
		public static string[] deserialize(string serialisation)
		{
			ArrayList arrayList = new ArrayList(3);
			int length = serialisation.Length;
			int backslashes = 0;
			int start = 0;
			for (int i = 0; i < length; i++)
			{
				char c = serialisation[i];
				if (c == '/')
				{
					if ((backslashes & 0x1) == 0)
					{
						arrayList.add(unEscapeComponent(serialisation.Substring(start, i - start)));
						start = i + 1;
					}
					// Any '/' ends the backslash run, whether or not it split.
					backslashes = 0;
				}
				else
				{
					if (c == '\\')
					{
						backslashes++;
					}
					else
					{
						backslashes = 0;
					}
				}
			}
			// start never exceeds length, so the text after the last separator is always added,
			// even if it is empty; "a/" gives ["a", ""] and "" gives [""].
			if (start <= length)
			{
				arrayList.add(unEscapeComponent(serialisation.Substring(start)));
			}
			return (string[])arrayList.toArray((object[])new string[arrayList.size()]);
		}

		public static string serialize(string component)
		{
			return escapeComponent(component);
		}

		/// <summary>
		/// Null components count as 1 in the capacity hint and the +5 is slack for escapes. A null
		/// writes nothing, so serialize(null, "x") gives "/x".
		/// </summary>
		public static string serialize(string component1, string component2)
		{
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

		/// <summary>
		/// An empty array gives "", which deserialize reads back as one empty component; [""]
		/// serializes the same way. Later components are joined by building a new string for each
		/// one.
		/// </summary>
		public static string serialize(string[] components)
		{
			int count = components.Length;
			if (count == 0)
			{
				return "";
			}
			if (count == 1)
			{
				return escapeComponent(components[0]);
			}
			string result = escapeComponent(components[0]);
			for (int i = 1; i < count; i++)
			{
				result = new StringBuilder(java.lang.String.valueOf((object)result)).append("/").append(escapeComponent(components[i]))
					.ToString();
			}
			return result;
		}

		/// <summary>
		/// Scanning right to left keeps the indexes of characters not yet visited valid after each
		/// insert. The builder is made only at the first '/' or '\'; otherwise the same string is
		/// returned. "a/b" becomes "a\/b".
		/// </summary>
		private static string escapeComponent(string component)
		{
			if (component == null)
			{
				return "";
			}
			int length = component.Length;
			BiStringBuilder biStringBuilder = null;
			for (int index = length - 1; index >= 0; index--)
			{
				char c = component[index];
				if (c != '/' && c != '\\')
				{
					continue;
				}
				if (biStringBuilder == null)
				{
					biStringBuilder = BiStringBuilderFactory.getNextAvailable(ikvm.runtime.Util.getClassFromTypeHandle(typeof(ComponentSerializer).TypeHandle), component.Length + 4);
					biStringBuilder.append(component);
				}
				biStringBuilder.insert(index, '\\');
			}
			if (biStringBuilder != null)
			{
				return biStringBuilder.resolveAndRelease();
			}
			return component;
		}

		/// <summary>
		/// Same escaping as escapeComponent, but written straight into the caller's builder; a null
		/// component appends nothing.
		/// </summary>
		private static void escapeComponentIntoBiStringBuilder(string component, BiStringBuilder builder)
		{
			if (component == null)
			{
				return;
			}
			int length = component.Length;
			// offset is the builder length before the append, so component indexes are shifted by it
			// to reach the copy inside the builder.
			int offset = builder.length();
			builder.append(component);
			for (int index = length - 1; index >= 0; index--)
			{
				char c = component[index];
				if (c != '/' && c != '\\')
				{
					continue;
				}
				builder.insert(index + offset, '\\');
			}
		}

		/// <summary>
		/// The loop stops one character before the end, so a trailing lone backslash is kept. A
		/// backslash before any other character is also kept. The builder is a copy of the whole
		/// component, made at the first backslash. For example, "x\/y" loses the backslash at index
		/// 1 and becomes "x/y".
		/// </summary>
		private static string unEscapeComponent(string component)
		{
			int count = component.Length;
			int removed = 0;
			BiStringBuilder biStringBuilder = null;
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
						// removed counts the characters already deleted, so i - removed is the matching
						// position in the shortened builder; i++ skips the escaped character so
						// "\\\\" gives one backslash.
						biStringBuilder.deleteCharAt(i - removed);
						i++;
						removed++;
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
