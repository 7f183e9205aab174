/*
 * Strips comments from a script while keeping every character position: comment text becomes
 * spaces, line breaks are copied through, and string literals are copied verbatim so markers
 * inside them are ignored. remove loops over the nearest block opener, block closer, line comment
 * or quote from the current offset and tells the nested BufferCopier to copy up to it either
 * verbatim or as blanks. BufferCopier owns the cursor, the block-comment nesting depth and the
 * line and column used in parse errors. Block comments may nest; an unmatched closer, a comment
 * left open at the end or an unterminated string raises EcsParserException.
 */
using System.Runtime.CompilerServices;
using dramevel.ip.bi.util.builder.bi;

namespace dramevel.ip.bi.scriptengine.parser.impl
{
	public class EcsComments : java.lang.Object
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static string remove(string script)
		{
			EcsComments.BufferCopier copier = new EcsComments.BufferCopier(script);
			// Every search helper returns this length when it finds nothing, so next equal to
			// length means no marker remains.
			int length = java.lang.String.instancehelper_length(script);
			while (copier.isValidCursor())
			{
				int blockStart = copier.indexOf("/*");
				int blockEnd = copier.indexOf("*/");
				int lineComment = copier.indexOfInCode("//");
				int quote = copier.indexOfInCode("\"");
				int next = blockStart;
				if (blockEnd < next)
				{
					next = blockEnd;
				}
				if (quote < next)
				{
					next = quote;
				}
				if (lineComment < next)
				{
					next = lineComment;
				}
				// No marker left: an open block comment is an error, otherwise the rest is copied
				// unchanged.
				if (length == next)
				{
					if (copier.isInsideComment())
					{
						throw java.lang.Throwable.__unmap(new EcsParserException(copier.getLine(), copier.getColumn(), 
							"Comment not correctly defined"));
					}
					copier.appendFinal();
					break;
				}
				if (blockStart == next)
				{
					if (!copier.isInsideComment())
					{
						copier.appendTo(blockStart);
					}
					else
					{
						copier.appendTo(blockStart, ' ');
					}
					copier.appendTo(blockStart + 2, ' ');
					copier.incComment();
				}
				else if (blockEnd == next)
				{
					// Text before the closer and the closer are blanked; if no comment is open,
					// decComment then throws.
					copier.appendTo(blockEnd, ' ');
					copier.appendTo(blockEnd + 2, ' ');
					copier.decComment();
				}
				else if (lineComment == next)
				{
					// Line comments are only detected outside block comments: the text before is
					// kept, the marker and rest of the line are blanked, and the line break is
					// left for the next round.
					copier.appendTo(lineComment);
					copier.appendTo(lineComment + 2, ' ');
					int lineEnd = copier.findLineEnd();
					copier.appendTo(lineEnd, ' ');
				}
				else if (quote == next)
				{
					// Copies through the opening quote, so findStringEnd starts scanning just
					// after it; the literal and its closing quote are then copied unchanged.
					copier.appendTo(quote + 1);
					int stringEnd = copier.findStringEnd();
					// Running to the end without a closing quote is reported with the same message
					// as a broken comment.
					if (stringEnd == length)
					{
						throw java.lang.Throwable.__unmap(new EcsParserException(copier.getLine(), copier.getColumn(), 
							"Comment not correctly defined"));
					}
					copier.appendTo(stringEnd + 1);
				}
				else
				{
					throw java.lang.Throwable.__unmap(new java.lang.IllegalStateException());
				}
			}
			return copier.getResult();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private EcsComments()
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public static void main(string[] args)
		{
			// The result is discarded; it would be "Hallo", 14 blanks for "//some comment", then
			// CR LF and "Welt!".
			EcsComments.remove("Hallo//some comment\r\nWelt!");
		}

		internal sealed class BufferCopier : java.lang.Object
		{
			private readonly string m_source;

			private readonly char[] m_sourceArray;

			private readonly BiStringBuilder m_copy;

			/// <summary>
			/// Index of the next source character; only append advances it, by exactly one, so the
			/// copy always has as many characters as have been consumed.
			/// </summary>
			private int m_offset;

			/// <summary>
			/// Depth of open block comments; above zero means the cursor is inside a comment.
			/// </summary>
			private int m_commentNesting;

			/// <summary>
			/// Zero-based cursor position; getLine and getColumn add one for error messages.
			/// </summary>
			private int m_line;

			private int m_column;

			[MethodImpl(MethodImplOptions.NoInlining)]
			internal BufferCopier(string source)
			{
				this.m_source = source;
				this.m_sourceArray = java.lang.String.instancehelper_toCharArray(source);
				// Pre-sized to the source length, which is exactly the length of the finished
				// copy.
				this.m_copy = BiStringBuilderFactory.getNotReusable(ikvm.runtime.Util.getClassFromTypeHandle(typeof(EcsComments).TypeHandle), java.lang.String.instancehelper_length(this.m_source));
				this.m_offset = 0;
				this.m_commentNesting = 0;
				this.m_line = 0;
				this.m_column = 0;
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			internal int indexOf(string text)
			{
				int i = java.lang.String.instancehelper_indexOf(this.m_source, text, this.m_offset);
				if (i == -1)
				{
					i = java.lang.String.instancehelper_length(this.m_source);
				}
				return i;
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			internal int indexOfInCode(string text)
			{
				int result = this.indexOf(text);
				// Inside a block comment, line-comment and quote markers do not count, so the
				// search reports not found.
				if (this.isInsideComment())
				{
					result = java.lang.String.instancehelper_length(this.m_source);
				}
				return result;
			}

			internal bool isInsideComment()
			{
				return this.m_commentNesting != 0;
			}

			internal int getLine()
			{
				return this.m_line + 1;
			}

			internal int getColumn()
			{
				return this.m_column + 1;
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			internal void appendFinal()
			{
				this.appendTo(java.lang.String.instancehelper_length(this.m_source));
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			internal void appendTo(int end)
			{
				// Does nothing when end is at or before the cursor.
				while (this.m_offset < end)
				{
					char ch = this.m_sourceArray[this.m_offset];
					this.append(ch, ch);
				}
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			internal void appendTo(int end, char fill)
			{
				while (this.m_offset < end)
				{
					char ch = this.m_sourceArray[this.m_offset];
					this.append(fill, ch);
				}
			}

			internal void incComment()
			{
				this.m_commentNesting++;
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			internal void decComment()
			{
				if (this.m_commentNesting == 0)
				{
					throw java.lang.Throwable.__unmap(new EcsParserException(this.getLine(), this.getColumn(), 
						"Comment cannot be closed, there is no open comment"));
				}
				this.m_commentNesting--;
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			internal int findLineEnd()
			{
				int i = this.m_offset;
				for (int length = java.lang.String.instancehelper_length(this.m_source); i < length; i++)
				{
					int ch = java.lang.String.instancehelper_charAt(this.m_source, i);
					// Stops at the first CR or LF so the break itself is not blanked; returns the
					// source length if the line has none.
					if (ch == '\r')
					{
						break;
					}
					if (ch == '\n')
					{
						break;
					}
				}
				return i;
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			internal int findStringEnd()
			{
				int i = this.m_offset;
				bool escaped = false;
				for (int length = java.lang.String.instancehelper_length(this.m_source); i < length; i++)
				{
					int ch = java.lang.String.instancehelper_charAt(this.m_source, i);
					// Backslashes toggle the flag, so two backslashes then a quote end the string
					// while one backslash then a quote does not; any other character clears the
					// flag.
					if (ch == '\\')
					{
						escaped = !escaped;
					}
					else
					{
						if (ch == '"' && !escaped)
						{
							break;
						}
						escaped = false;
					}
				}
				return i;
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			internal bool isValidCursor()
			{
				return this.m_offset < java.lang.String.instancehelper_length(this.m_source);
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			internal string getResult()
			{
				return this.m_copy.resolve();
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			private void append(char replacement, char original)
			{
				// Line breaks are copied even while blanking; LF advances the line and resets the
				// column, CR moves neither, so CR LF counts as one line.
				if (original == '\n')
				{
					this.m_line++;
					this.m_column = 0;
					this.m_copy.append(original);
				}
				else if (original == '\r')
				{
					this.m_copy.append(original);
				}
				else
				{
					this.m_copy.append(replacement);
					this.m_column++;
				}
				this.m_offset++;
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			public override string ToString()
			{
				// Debug text: the source, a caret indented by the cursor offset with the nesting
				// depth in brackets when inside a comment, then the copy so far.
				BiStringBuilder builder = BiStringBuilderFactory.getNextAvailable(ikvm.runtime.Util.getClassFromTypeHandle(typeof(EcsComments).TypeHandle));
				builder.append(this.m_source);
				builder.append("\r\n");
				for (int i = 0; i < this.m_offset; i++)
				{
					builder.append(' ');
				}
				builder.append('^');
				if (this.m_commentNesting > 0)
				{
					builder.append(" [");
					builder.append(this.m_commentNesting);
					builder.append("]");
				}
				builder.append("\r\n");
				builder.append(this.m_copy.resolve());
				return builder.resolveAndRelease();
			}
		}
	}
}
