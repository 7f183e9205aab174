/*
 * Writes delimited text to a Writer, one double-quoted field at a time. A flag tracks whether a
 * separator must come before the next field. The constructor emits the character U+FEFF before
 * anything else. write adds a separator when needed and then the escaped field, writeLine ends the
 * row with the platform line separator and resets the flag, and close releases the writer. No
 * write call may follow close, because the writer is null by then.
 */
namespace dramevel.ip.bi.bicsmodules.export.impl
{
	[global::IKVM.Attributes.ModifiersAttribute(global::IKVM.Attributes.Modifiers.Super)]
	internal sealed class CSVBuilder : global::java.lang.Object
	{
		/// <summary>
		/// True at the start of each row, so the first field gets no separator; writing a field
		/// clears it, and writeLine sets it again.
		/// </summary>
		private bool firstFieldInLine;
		
		[global::IKVM.Attributes.ModifiersAttribute(global::IKVM.Attributes.Modifiers.Private | global::IKVM.Attributes.Modifiers.Final)]
		private string lineSeparator;
		
		private global::java.io.PrintWriter writer;
		
		private char fieldSeparator;
		
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTableAttribute(new byte[] { 159, 169, 107, 177, 102, 112, 131, 135, 109, 104, 124, 103, 104, 104, 112, 109, 112, 109, 112, 101, 236, 55, 237, 76, 101, 140, 109 })]
		internal void write(string value)
		{
			// A separator goes before every field except the first in a row, so write("a")
			// followed by write("b") produces "a","b".
			if (!firstFieldInLine)
			{
				writer.print(fieldSeparator);
			}
			// A null field still uses up its slot in the row but prints nothing, not even quotes.
			// This is how it differs from an empty string, which prints as "".
			if (value == null)
			{
				firstFieldInLine = false;
				writer.print("");
				return;
			}
			firstFieldInLine = false;
			writer.print('"');
			// Trimming runs before the scan below, so leading and trailing spaces, tabs, carriage
			// returns and newlines are dropped and never become spaces.
			value = global::java.lang.String.instancehelper_trim(value);
			// The character-by-character pass runs only when the value contains a quote or a
			// newline. For example, He said "hi" becomes "He said ""hi""". A value whose only
			// control character is an inner carriage return skips this pass and is printed
			// unchanged.
			if (global::java.lang.String.instancehelper_indexOf(value, '"') >= 0 || global::java.lang.String.instancehelper_indexOf(value, '\n') >= 0)
			{
				for (int i = 0; i < global::java.lang.String.instancehelper_length(value); i++)
				{
					char ch = global::java.lang.String.instancehelper_charAt(value, i);
					if (ch == '"')
					{
						writer.print("\"\"");
					}
					else if (ch == '\n')
					{
						writer.print(' ');
					}
					else if (ch == '\r')
					{
						writer.print(' ');
					}
					else
					{
						writer.print(ch);
					}
				}
			}
			else
			{
				writer.print(value);
			}
			writer.print('"');
		}
		
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTableAttribute(new byte[] { 21, 113, 103 })]
		internal void writeLine()
		{
			writer.print(lineSeparator);
			firstFieldInLine = true;
		}
		
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTableAttribute(new byte[] { 159, 158, 232, 58, 199, 176, 108, 112, 104 })]
		internal CSVBuilder(global::java.io.Writer output) : base()
		{
			firstFieldInLine = true;
			// Depends on the platform's line.separator property, so the row endings vary with the
			// system the code runs on.
			lineSeparator = global::java.lang.System2.getProperty("line.separator");
			writer = new global::java.io.PrintWriter(output);
			// Written once at construction, so the output starts with U+FEFF even if no field is
			// ever written.
			writer.write(65279);
			fieldSeparator = ',';
		}
		
		/// <summary>
		/// Applies only to separators printed after this call; changing it in the middle of a row
		/// mixes separators within that row.
		/// </summary>
		internal void setFieldSeparator(char separator)
		{
			fieldSeparator = separator;
		}
		
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTableAttribute(new byte[] { 9, 103, 102 })]
		internal void writeLine(string value)
		{
			write(value);
			writeLine();
		}
		
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTableAttribute(new byte[] { 14, 112, 39, 168, 102 })]
		internal void writeLine(string[] values)
		{
			// A null array fails here, while null elements become empty fields. An empty array
			// still ends the row, leaving an empty line.
			foreach (string value in values)
			{
				write(value);
			}
			writeLine();
		}
		
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTableAttribute(new byte[] { 26, 107, 107, 135 })]
		internal void close()
		{
			// The null check makes repeated calls to close harmless; only the first call closes
			// the writer.
			if (writer != null)
			{
				writer.close();
				writer = null;
			}
		}
	}
}
