/*
 * Wraps a JavaCC SimpleCharStream over one formula string and adds zero-based character offsets
 * for the current token. Line and column queries are passed straight to the wrapped stream. setup
 * must be called first, because it creates the wrapped stream and resets both offsets. BeginToken,
 * readChar and backup move the offsets in step with the characters the wrapped stream hands out.
 */
using IKVM.Attributes;
using java;
using java.io;
using java.lang;
using dramevel.ip.bi.bics.dataaccess.consumer.queryview.formula.parser;
using dramevel.ip.bi.bics.dataaccess.consumer.impl.selector.parser.generated;

namespace dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.formula.parser
{
	[Implements(new string[]
	{
		"dramevel.ip.bi.bics.dataaccess.consumer.queryview.formula.parser.IFormulaParserCharStream"
	})]
	public class CountingCharStream : Object, IFormulaParserCharStream
	{
		private SimpleCharStream wrappedCharStream;

		// Offset of the first character of the current token.
		private int beginPosition;

		// Offset just past the last character read, so a token spans beginPosition up to
		// endPosition.
		private int endPosition;

		[LineNumberTable(new byte[]
		{
			159, 167, 134
		})]
		public CountingCharStream()
		{
		}

		[LineNumberTable(new byte[]
		{
			159, 175, 135, 103, 111, 103, 103
		})]
		public virtual void setup(string formulaExpression)
		{
			StringReader stringReader = new StringReader(formulaExpression);
			int length = String.instancehelper_length(formulaExpression);
			wrappedCharStream = new SimpleCharStream(stringReader, 1, 1, length);
			beginPosition = 0;
			endPosition = 0;
		}

		[LineNumberTable(new byte[]
		{
			159, 188, 108, 142
		})]
		[Throws(new string[]
		{
			"java.io.IOException"
		})]
		public virtual char BeginToken()
		{
			// A new token starts where the previous one ended, and its first character is consumed
			// at once. For example, after reading "ab" endPosition is 2, so the next BeginToken
			// sets begin to 2 and end to 3.
			beginPosition = endPosition;
			endPosition++;
			return wrappedCharStream.BeginToken();
		}

		[LineNumberTable(new byte[] { 7, 142 })]
		[Throws(new string[]
		{
			"java.io.IOException"
		})]
		public virtual char readChar()
		{
			endPosition++;
			return wrappedCharStream.readChar();
		}

		[LineNumberTable(new byte[]
		{
			17, 142, 108
		})]
		public virtual void backup(int amount)
		{
			// Rewinds the offset by the same amount as the wrapped stream so both stay aligned.
			endPosition -= amount;
			wrappedCharStream.backup(amount);
		}

		public virtual int getBeginPosition()
		{
			return beginPosition;
		}

		public virtual int getEndPosition()
		{
			return endPosition;
		}

		[LineNumberTable(95)]
		public virtual int getEndColumn()
		{
			return wrappedCharStream.getEndColumn();
		}

		[LineNumberTable(103)]
		public virtual int getEndLine()
		{
			return wrappedCharStream.getEndLine();
		}

		[LineNumberTable(111)]
		public virtual int getBeginColumn()
		{
			return wrappedCharStream.getBeginColumn();
		}

		[LineNumberTable(119)]
		public virtual int getBeginLine()
		{
			return wrappedCharStream.getBeginLine();
		}

		[LineNumberTable(127)]
		public virtual string GetImage()
		{
			return wrappedCharStream.GetImage();
		}

		[LineNumberTable(135)]
		public virtual char[] GetSuffix(int len)
		{
			return wrappedCharStream.GetSuffix(len);
		}

		[LineNumberTable(new byte[] { 93, 107 })]
		public virtual void Done()
		{
			wrappedCharStream.Done();
		}

		[System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[System.Obsolete]
		[LineNumberTable(153)]
		public virtual int getColumn()
		{
			return wrappedCharStream.getColumn();
		}

		[System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[System.Obsolete]
		[LineNumberTable(163)]
		public virtual int getLine()
		{
			return wrappedCharStream.getLine();
		}
	}
}
