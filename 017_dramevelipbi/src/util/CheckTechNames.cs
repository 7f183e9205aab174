/*
 * Static check that a technical name has 1 to 30 characters, each an uppercase ASCII letter,
 * digit, underscore or slash. The private constructor prevents instances.
 */
using System;
using System.Runtime;
using System.Runtime.CompilerServices;
using java;
using IKVM.Attributes;

namespace dramevel.ip.bi.util
{
	public class CheckTechNames : java.lang.Object
	{
		public const int MAX_TECHNAME_LENGTH = 30;
		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[] {159, 156, 134})]
		private CheckTechNames()
		{
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[]
		{
			159, 167, 135, 112, 162, 113, 114,
			101, 114, 101, 114, 133, 226, 56, 232, 76
		})]
		[Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final)]
		public static bool check(string techName)
		{
			char[] array = java.lang.String.instancehelper_toCharArray(techName);
			// Limit matches MAX_TECHNAME_LENGTH: 30 characters pass, while 31 characters or an
			// empty string fail.
			if (array.Length == 0 || array.Length > 30)
			{
				return false;
			}
			char[] array2 = array;
			int length = array2.Length;
			for (int i = 0; i < length; i++)
			{
				int code = (int)array2[i];
				// Accepted codes are 65–90 ('A'–'Z'), 48–57 ('0'–'9'), 95 ('_') and 47 ('/'). For
				// example, "SALES_1/Q1" passes, but "Sales" fails at 'a'.
				if (code < 65 || code > 90)
				{
					if (code < 48 || code > 57)
					{
						if (code != 95)
						{
							if (code == 47)
							{
								continue;
							}
							return false;
						}
					}
				}
			}
			return true;
		}
	}
}
