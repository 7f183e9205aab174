/*
 * Holds one lexical token of the formula parser: its kind code, its source text, its start and end
 * positions, and links to a following token and a special token. The constructors and the static
 * newToken factories set only the kind and the image. The position fields and links are public and
 * are filled in afterwards by whoever creates the token. getValue returns null here, and ToString
 * returns the raw image.
 */
using IKVM.Attributes;
using System;
using System.Runtime.CompilerServices;

namespace dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.formula.parser
{
	[Implements(new string[] { "dramevel.ip.bi.bics.dataaccess.consumer.queryview.formula.parser.IFormularParserToken" })]
	public class Token : java.lang.Object, dramevel.ip.bi.bics.dataaccess.consumer.queryview.formula.parser.IFormularParserToken, java.io.Serializable
	{
		public int beginLine;

		public int endLine;

		public int beginColumn;

		public int endColumn;

		public string image;

		// Link to the following token in the chain; null until someone assigns it.
		public Token next;

		public int kind;

		private const long serialVersionUID = 1L;

		public Token specialToken;

		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[] { 71, 130 })]
		public static Token newToken(int ofKind, string image)
		{
			return new Token(ofKind, image);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[] { 33, 102 })]
		public Token()
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[] { 46, 104, 103, 103 })]
		public Token(int kind, string image)
		{
			this.kind = kind;
			this.image = image;
		}

		public virtual object getValue()
		{
			return null;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[] { 40, 104 })]
		public Token(int kind)
			: this(kind, null)
		{
		}

		[NameSig("toString", "()Ljava.lang.String;")]
		public override string ToString()
		{
			return image;
		}

		// The token gets no image, so ToString and getImage return null for it.
		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(128)]
		public static Token newToken(int ofKind)
		{
			return Token.newToken(ofKind, null);
		}

		public virtual dramevel.ip.bi.bics.dataaccess.consumer.queryview.formula.parser.IFormularParserToken getNext()
		{
			return next;
		}

		public virtual int getKind()
		{
			return kind;
		}

		public virtual string getImage()
		{
			return image;
		}

		public virtual int getBeginLine()
		{
			return beginLine;
		}

		public virtual int getBeginColumn()
		{
			return beginColumn;
		}
	}
}
