/*
 * Holds one selection-option line (sign, operator, low value, high value) and turns it into text
 * in two ways. ToString goes through appendToBuffer and writes the raw values. getInputString
 * escapes each value with escape, so characters with special meaning become backslash-prefixed.
 * RemoveEscaping is the static reverse step: it trims spaces and strips backslashes. Each
 * text-building method takes a builder from BiStringBuilderFactory and ends with
 * resolveAndRelease, which yields the string.
 */
using dramevel.ip.bi.bics.dataaccess.consumer.selector.parser;
using dramevel.ip.bi.util.builder.bi;

namespace dramevel.ip.bi.bics.dataaccess.consumer.impl.selector.parser
{
	public class SelOptLine : global::java.lang.Object, ISelOptLine
	{
		// Calling it runs the static initialization of the class first.
		public static void bgv()
		{
		}

		/// <summary>
		/// escape prefixes these characters with a backslash, except space, which is only escaped
		/// at either end of the value.
		/// </summary>
		internal static char[] ESCAPED_CHARS = new char[13]
		{
			'*',
			';',
			'!',
			'+',
			'>',
			'<',
			'=',
			']',
			'[',
			')',
			'(',
			'\\',
			' '
		};

		/// <summary>
		/// Empty by default; appendToBuffer and getInputString add the parenthesised high part only
		/// when high differs from "".
		/// </summary>
		private string low = "";

		private string high = "";

		private SelOptSign sign = SelOptSign.INCLUDING;

		private SelOptOperator @operator = SelOptOperator.EQ;

		/// <summary>
		/// When true, escape leaves a leading '#' unescaped.
		/// </summary>
		private bool ignoreEscapeHash;

		/// <summary>
		/// Walks the value once and copies each character, adding a backslash before it where
		/// needed, e.g. "a;b" becomes "a\;b" and " x" becomes "\ x".
		/// </summary>
		private string escape(string value, bool ignoreEscapeHash)
		{
			BiStringBuilder builder = BiStringBuilderFactory.getNextAvailable(global::ikvm.runtime.Util.getClassFromTypeHandle(typeof(SelOptLine).TypeHandle));
			int index = 0;
			int length = value.Length;
			while (index < length)
			{
				char current = value[index];
				if (isEscapedCharacter(current))
				{
					if (current == ' ')
					{
						if (index == 0)
						{
							builder.append('\\');
						}
						else if (index == length - 1)
						{
							builder.append('\\');
						}
						else if (length > index + 2)
						{
							if (value[index + 1] == '-')
							{
								if (value[index + 2] == ' ')
								{
									builder.append(" \\- ");
									// All three characters are already written, so continue skips
									// the shared append below.
									index += 3;
									continue;
								}
							}
						}
					}
					else
					{
						builder.append('\\');
					}
				}
				else if (current == '\u00B5')
				{
					builder.append('\\');
				}
				else if (!ignoreEscapeHash)
				{
					// A '#' is escaped only as the first character, only for EQ or ND (the
					// instance operator, not a parameter), and only when ignoreEscapeHash is
					// false.
					if (index == 0)
					{
						if (current == '#')
						{
							if (@operator == SelOptOperator.EQ || @operator == SelOptOperator.ND)
							{
								builder.append('\\');
							}
						}
					}
				}
				builder.append(current);
				index++;
			}
			return builder.resolveAndRelease();
		}

		private static bool isEscapedCharacter(char value)
		{
			foreach (char escapedChar in ESCAPED_CHARS)
			{
				if (value == escapedChar)
				{
					return true;
				}
			}
			return false;
		}

		/// <summary>
		/// Writes unescaped values; with appendOperator false, only the values and separators are
		/// written. Example: EXCLUDING, NB, low "1", high "5" gives "!]1 - 5[".
		/// </summary>
		private void appendToBuffer(BiStringBuilder builder, bool appendOperator)
		{
			if (appendOperator)
			{
				if (sign == SelOptSign.EXCLUDING)
				{
					builder.append("!");
				}
			}
			// BT never writes operator text, even when appendOperator is true.
			if (@operator == SelOptOperator.BT)
			{
				builder.append(low);
				builder.append(" - ");
				builder.append(high);
				return;
			}
			if (@operator == SelOptOperator.NB)
			{
				if (appendOperator)
				{
					builder.append("]");
				}
				builder.append(low);
				builder.append(" - ");
				builder.append(high);
				if (appendOperator)
				{
					builder.append("[");
				}
				return;
			}
			if (@operator == SelOptOperator.ND || @operator == SelOptOperator.SN)
			{
				if (appendOperator)
				{
					string name = @operator.ToString();
					builder.append(name);
				}
				builder.append(low);
				if (!"".Equals(high))
				{
					builder.append("(");
					builder.append(high);
					builder.append(")");
				}
				return;
			}
			if (@operator == SelOptOperator.SK)
			{
				if (appendOperator)
				{
					string name2 = @operator.ToString();
					builder.append(name2);
				}
				builder.append(low);
				return;
			}
			// All remaining operators write their ToString text and low; high is ignored.
			if (appendOperator)
			{
				string name3 = @operator.ToString();
				builder.append(name3);
			}
			builder.append(low);
		}

		public virtual string escape(string @string)
		{
			return escape(@string, ignoreEscapeHash);
		}

		public SelOptLine()
		{
		}

		public virtual SelOptOperator getOperator()
		{
			return @operator;
		}

		public virtual SelOptSign getSign()
		{
			return sign;
		}

		public virtual string getLow()
		{
			return low;
		}

		public virtual string getHigh()
		{
			return high;
		}

		public virtual bool getIgnoreHashWhenEscaping()
		{
			return ignoreEscapeHash;
		}

		public virtual void setOperator(SelOptOperator @operator)
		{
			this.@operator = @operator;
		}

		public virtual void setSign(SelOptSign sign)
		{
			this.sign = sign;
		}

		public virtual void setLow(string value)
		{
			low = value;
		}

		public virtual void setHigh(string value)
		{
			high = value;
		}

		public virtual void setIgnoreHashWhenEscaping(bool value)
		{
			ignoreEscapeHash = value;
		}

		/// <summary>
		/// Throws on a null argument because iString.Length is read first. Leading spaces are all
		/// dropped, since an escaped leading space starts with a backslash.
		/// </summary>
		public static string RemoveEscaping(string iString)
		{
			string text = iString;
			int index = 0;
			while (index < iString.Length)
			{
				if (iString[index] != ' ')
				{
					break;
				}
				index++;
			}
			if (index > 0)
			{
				text = iString.Substring(index, iString.Length - index);
			}
			index = text.Length - 1;
			while (index >= 0)
			{
				if (text[index] != ' ')
				{
					break;
				}
				// Counts the backslashes before a trailing space. An odd count means the space is
				// escaped: "ab\ " keeps it and decodes to "ab ". An even count drops this space
				// and stops: "ab\\ " decodes to "ab\".
				int previous = index - 1;
				int backslashCount = 0;
				while (previous >= 0 && text[previous] == '\\')
				{
					backslashCount++;
					previous--;
				}
				if (backslashCount > 0)
				{
					if (backslashCount % 2 != 0)
					{
						break;
					}
					index--;
					break;
				}
				index--;
			}
			if (index < text.Length - 1)
			{
				text = text.Substring(0, index + 1);
			}
			BiStringBuilder builder = BiStringBuilderFactory.getNextAvailable(global::ikvm.runtime.Util.getClassFromTypeHandle(typeof(SelOptLine).TypeHandle));
			int position = 0;
			int length = text.Length;
			while (position < length)
			{
				char current = text[position];
				// A backslash is dropped and the next character is kept literally; a lone final
				// backslash is kept.
				if (current == '\\')
				{
					position++;
					if (position < length)
					{
						current = text[position];
					}
					else
					{
						current = '\\';
					}
				}
				builder.append(current);
				position++;
			}
			text = builder.resolveAndRelease();
			return text;
		}

		public override string ToString()
		{
			BiStringBuilder builder = BiStringBuilderFactory.getNextAvailable(global::ikvm.runtime.Util.getClassFromTypeHandle(typeof(SelOptLine).TypeHandle));
			appendToBuffer(builder, true);
			return builder.resolveAndRelease();
		}

		/// <summary>
		/// Unlike ToString, this escapes values. SN writes ND's text and leaves low unescaped, high
		/// is escaped with ignoreEscapeHash forced true, and SK writes no operator text. Example:
		/// EXCLUDING, EQ, low "#a", flag false gives "!" + EQ text + "\#a".
		/// </summary>
		public virtual string getInputString()
		{
			BiStringBuilder builder = BiStringBuilderFactory.getNextAvailable(global::ikvm.runtime.Util.getClassFromTypeHandle(typeof(SelOptLine).TypeHandle));
			if (sign == SelOptSign.EXCLUDING)
			{
				builder.append("!");
			}
			if (@operator == SelOptOperator.BT)
			{
				builder.append(escape(low));
				builder.append(" - ");
				builder.append(escape(high));
			}
			else if (@operator == SelOptOperator.NB)
			{
				builder.append("]");
				builder.append(escape(low));
				builder.append(" - ");
				builder.append(escape(high));
				builder.append("[");
			}
			else if (@operator == SelOptOperator.ND || @operator == SelOptOperator.SN)
			{
				builder.append(SelOptOperator.ND.ToString());
				if (@operator == SelOptOperator.ND)
				{
					builder.append(escape(low));
				}
				else
				{
					builder.append(low);
				}
				if (!"".Equals(high))
				{
					builder.append("(");
					builder.append(escape(high, true));
					builder.append(")");
				}
			}
			else if (@operator == SelOptOperator.SK)
			{
				builder.append(escape(low));
			}
			else
			{
				builder.append(@operator.ToString());
				builder.append(escape(low));
			}
			return builder.resolveAndRelease();
		}
	}
}
