using System.Collections.Generic;


using BiStringBuilder = dramevel.ip.bi.util.builder.bi.BiStringBuilder;
using BiStringBuilderFactory = dramevel.ip.bi.util.builder.bi.BiStringBuilderFactory;

namespace dramevel.ip.bi.scriptengine.parser.impl
{
    using System.Runtime.CompilerServices;

	public class EcsTokenParseHelper
	{
		/// <summary>
		/// Line and column are 1-based, while index is the 0-based offset into the script.
		/// </summary>
		private int line = 1;
		private int column = 1;
		private List<EcsToken> tokenList;
		private char[] scriptArray;
		private int index = 0;
		private int markedColumn;
		private int markedLine;
		private int markedIndex;

		/// <param name="script"> The script to be parsed. </param>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal EcsTokenParseHelper(string script)
		{
			this.tokenList = new List<EcsToken>();
			this.scriptArray = script.ToCharArray();
		}

		/// <returns> <c>true</c> if this parseHelper has not reached the end of the provided script;
		///         otherwise returns <c>false</c> </returns>
		internal virtual bool isValid()
		{
			// Also false for an empty script, so CurrentChar must only be read while this is
			// true.
			return index < scriptArray.Length;
		}

		/// <returns> the current character. </returns>
		internal virtual char getCurrentChar()
		{
			return scriptArray[index];
		}

		/// <summary>
		/// Increments the line counter and sets the row to the first column.
		/// </summary>
		internal virtual void nextLine()
		{
			// Moves past the newline character and starts the next line at column 1.
			index++;
			line++;
			column = 1;
		}

		/// <summary>
		/// If the character at the index is not a new line, the column is incremented.
		/// </summary>
		internal virtual void nextColumn()
		{
			index++;
			column++;
		}

		/// <summary>
		/// Increments the current index by one.
		/// </summary>
		internal virtual void next()
		{
			// Moves forward without changing the column, for characters that should not count
			// toward the reported position.
			index++;
		}

		/// <summary>
		/// Adds the provided token to this parseHelper.
		/// </summary>
		/// <param name="token"> the token to add. </param>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal virtual void addToken(EcsToken token)
		{
			tokenList.Add(token);
		}

		/// <summary>
		/// Marks the current position.
		/// </summary>
		internal virtual void markPosition()
		{
			// Only line and column are stored; markIndex stores the offset separately, so callers
			// need both to mark a token start fully.
			markedColumn = column;
			markedLine = line;
		}

		/// <summary>
		/// Marks the current index.
		/// </summary>
		internal virtual void markIndex()
		{
			markedIndex = index;
		}

		/// <returns> the previously marked column. </returns>
		internal virtual int getMarkedColumn()
		{
			return markedColumn;
		}

		/// <returns> the previously marked line. </returns>
		internal virtual int getMarkedLine()
		{
			return markedLine;
		}

		/// <returns> all the previously added tokens. </returns>
		internal virtual EcsToken[] getTokens()
		{
			return tokenList.ToArray();
		}

		/// <returns> the substring of the script script starting from the previously marked index till the current index. </returns>
		internal virtual string getMarkedString()
		{
			// Length is index minus markedIndex; with a mark at 4 and index at 9 this returns
			// the five characters at offsets 4 to 8.
			string markedString = new string(scriptArray, markedIndex, index - markedIndex);
			return markedString;
		}

		/// <summary>
		/// {@inheritDoc}
		/// </summary>
		public override string ToString()
		{
			//@formatter:off
			BiStringBuilder biStringBuilder = BiStringBuilderFactory.getNextAvailable(typeof(EcsTokenParseHelper));
			biStringBuilder.append(index);
			biStringBuilder.append(": ");
			if (!isValid())
			{
				biStringBuilder.append("Invalid position");
			}
			else
			{
				biStringBuilder.append("'");
				biStringBuilder.append(getCurrentChar());
				biStringBuilder.append("'");
			}
			biStringBuilder.append("\nLine: ");
			biStringBuilder.append(line);
			biStringBuilder.append("  Row: ");
			biStringBuilder.append(column);
			//@formatter:on
			return biStringBuilder.resolveAndRelease();
		}
	}

}
