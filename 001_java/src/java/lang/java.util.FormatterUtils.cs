/*
 * Turns a printf-style format string into a .NET composite format string. ConvertFormat has Split
 * cut the text into pieces that each begin at a '%' (only the first may lack one). It then passes
 * each piece to ConvertSingleFormat with an argument number that ConvertFormat advances itself
 * after every '%' piece, since the ref parameter is never changed inside. For example "Got %3d of
 * %d" becomes "Got {0:D3} of {1:D}".
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace java.lang {
	public class FormatterUtils {
		private const char FormatIndicator = '%';
		private static readonly char[] Conversions = new char[]{ 'd' };

		/// <summary>
		/// start marks where the current piece begins and nextStart - 1 is its length so far;
		/// "a%db" gives "a" and "%db", and an empty string gives an empty array.
		/// </summary>
		public static string[] Split(string format) {
			List<string> splittedFormat = new List<string>();
			int index = 0;
			int length = format.Length;
			int start = 0;
			int nextStart = 1;

			while(index < length) {
				if (format[index] == FormatIndicator) {
					// A '%' at position 0 still finds nextStart at 1, so no empty leading piece is
					// added.
					if(nextStart > 1)
						splittedFormat.Add(format.Substring(start, nextStart - 1));

					start = index;
					nextStart = 1;
				}

				index++;
				nextStart++;
			}

			if(nextStart > 1)
				splittedFormat.Add(format.Substring(start, nextStart - 1));

			return splittedFormat.ToArray();
		}

		/// <summary>
		/// Text between '%' and the first lowercase 'd' is parsed as the width ("%05d" gives D5),
		/// and text after the 'd' is kept as literal. A width that fails to parse leaves digits at
		/// 0, which is then dropped. With no 'd', the piece becomes "{n}" followed by everything
		/// after the '%'.
		/// </summary>
		public static string ConvertSingleFormat(string format, ref int argumentIndex) {
			if (format[0] == FormatIndicator) {
				int digits = -1;
				Char modifier = ' ';
				int length = format.Length;
				int index = 1;
				int currStart = 1;
				int nextStart = 0;

				while(index < length) {
					Char currentChar = format[index];

					if (IsIn(currentChar, Conversions)) {
						if (nextStart > 0) {
							Int32.TryParse(format.Substring(currStart, nextStart), out digits);
						}

						if(Char.ToLower(currentChar) == 'd') {
							modifier = 'D';
						}

						currStart = index + 1;
						break;
					}
					
					index++;
					nextStart++;
				}

				string formatText;

				if(currStart < length)
					formatText = format.Substring(currStart);
				else
					formatText = string.Empty;

				System.Text.StringBuilder bFormat = new System.Text.StringBuilder();
				bFormat.Append("{");
				bFormat.Append(argumentIndex);

				if(modifier != ' ' || digits > -1)
					bFormat.Append(":");

				if (modifier != ' ') {
					bFormat.Append(modifier);

					if (digits > 0) {
						bFormat.Append(digits);
					}
				}

				bFormat.Append("}");
				bFormat.Append(formatText);

				return bFormat.ToString();
			}

			return format;
		}

		private static bool IsIn(Char character, Char[] collection) {
			foreach (char c in collection) {
				if (c == character) {
					return true;
				}
			}

			return false;
		}

		public static string ConvertFormat(string format) {
			int i = 0;
			string[] oldFormat = Split(format);
			System.Text.StringBuilder bFormat = new System.Text.StringBuilder();

			foreach (string str in oldFormat) {
				bFormat.Append(ConvertSingleFormat(str, ref i));

				if (str[0] == FormatIndicator)
					i++;
			}

			return bFormat.ToString();
		}
	}
}
