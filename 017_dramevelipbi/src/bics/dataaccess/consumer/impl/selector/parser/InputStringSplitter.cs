/*
 * Cuts a string at every fragmentLenght-th unescaped ';', so each piece groups that many
 * ';'-separated fields. split scans the characters once, gathers the pieces in a list and copies
 * them into the returned array.
 */
using System.Diagnostics.CodeAnalysis;
using System.Runtime.CompilerServices;
using IKVM.Attributes;
using java.lang;
using java.util;

namespace dramevel.ip.bi.bics.dataaccess.consumer.impl.selector.parser
{
	public class InputStringSplitter : Object
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[]
		                 {
		                 159, 150,
		                 134, 103,
		                 98, 98,
		                 131, 98,
		                 133, 111,
		                 99, 101,
		                 38, 186,
		                 105, 164,
		                 103, 107,
		                 105, 101,
		                 130, 102,
		                 112, 107,
		                 233, 44,
		                 232, 88,
		                 141, 99,
		                 123, 103,
		                 6, 201
		                 })]
		public static string[] split(string inputString, int fragmentLenght)
		{
			ArrayList arrayList = new ArrayList();
			int length = String.instancehelper_length(inputString);
			int start = 0;
			int count = 0;
			int pos = 0;
			while (pos < length)
			{
				if (String.instancehelper_charAt(inputString, pos) == ';')
				{
					// A ';' counts only if the run of backslashes right before it has even length.
					// For a\;b;c with fragmentLenght 1, the first ';' follows one backslash and is
					// skipped, giving a\;b and c; the backslashes stay in the pieces.
					int backslashes = 0;
					while (backslashes < pos && String.instancehelper_charAt(inputString, pos - 1 - backslashes) == '\\')
					{
						backslashes++;
					}
					if ((backslashes & 1) == 0)
					{
						count++;
					}
				}
				if (count == fragmentLenght)
				{
					// The ';' where the cut falls is dropped, while the inner ones stay: a;b;c;d
					// with fragmentLenght 2 yields a;b and c;d.
					string fragment = String.instancehelper_substring(inputString, start, pos);
					arrayList.add((object)fragment);
					start = pos + 1;
					count = 0;
				}
				pos++;
				// Emits the text after the last cut. A cut at the final character leaves nothing
				// to emit, and empty input yields an empty array.
				if (pos == length && start < pos)
				{
					string fragment = String.instancehelper_substring(inputString, start, pos);
					arrayList.add(fragment);
				}
			}
			string[] array = new string[arrayList.size()];
			int index = 0;
			Iterator iterator = arrayList.iterator();
			while (iterator.hasNext())
			{
				string fragment = (string)iterator.next();
				array[index] = fragment;
				index++;
			}
			return array;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(5)]
		public InputStringSplitter() { }
	}
}
