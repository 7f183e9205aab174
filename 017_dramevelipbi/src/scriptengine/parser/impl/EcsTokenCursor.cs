/*
 * Moves a position forward over a fixed token array, and get throws once that position reaches the
 * end. skipSpaces and moveNextIgnoreSpace advance past SPACE tokens and report whether any token
 * remains. rememberIndex and restoreIndex save one position and jump back to it. Only one saved
 * position exists, so a second rememberIndex overwrites the first.
 */
using System.Runtime.CompilerServices;
using java;
using java.lang;
using IKVM.Attributes;

namespace dramevel.ip.bi.scriptengine.parser.impl
{

	[Modifiers(Modifiers.Synchronized)]
	public sealed class EcsTokenCursor : Object
	{
		[LineNumberTable(new byte[]
		{
			4, 107, 176
		})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public EcsToken get()
		{
			if (!this.isValid())
			{
				throw Throwable.__unmap(new RuntimeException("No token at this position"));
			}
			return this.m_tokens[this.m_index];
		}

		[LineNumberTable(new byte[]
		{
			159, 171, 104, 103,
			103
		})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public EcsTokenCursor(EcsToken[] tokens)
		{
			this.m_tokens = tokens;
			this.m_index = 0;
		}

		[LineNumberTable(67)]
		public bool isValid()
		{
			// Only the upper bound is checked. The index starts at 0 and only grows, except
			// through restoreIndex, which can go back to a saved index and never below 0.
			return this.m_index < this.m_tokens.Length;
		}

		[LineNumberTable(new byte[]
		{
			41, 110
		})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public bool moveNext()
		{
			this.m_index++;
			return this.isValid();
		}

		public void rememberIndex()
		{
			this.m_indexInMemory = this.m_index;
		}

		public void restoreIndex()
		{
			this.m_index = this.m_indexInMemory;
		}

		[LineNumberTable(new byte[]
		{
			26, 135, 107, 137
		})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public EcsToken moveNextIgnoreSpace()
		{
			// Always steps at least one token, even when the current one is not a space. Returns
			// null when the array ends before a non-space token. For example, tokens [A, SPACE,
			// SPACE, B] at index 0 return B at index 3.
			this.moveNext();
			if (this.skipSpaces())
			{
				return this.get();
			}
			return null;
		}

		[LineNumberTable(new byte[]
		{
			51, 101, 39, 221
		})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public bool skipSpaces()
		{
			while (this.isValid())
			{
				if (this.get().getTokenType() != EcsTokenType.SPACE)
				{
					break;
				}
				this.moveNext();
			}
			return this.isValid();
		}

		[NameSig("toString", "()Ljava.lang.String;")]
		[LineNumberTable(new byte[]
		{
			60, 107, 157
		})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override string ToString()
		{
			if (this.isValid())
			{
				return new StringBuilder("Position [").append(this.m_index).append("] = ").append(this.get().ToString())
					.ToString();
			}
			return new StringBuilder("Invalid cursor position: ").append(this.m_index).ToString();
		}

		[Modifiers(Modifiers.Private | Modifiers.Final)]
		private EcsToken[] m_tokens;

		[Modifiers(Modifiers.Private)]
		private int m_index;

		[Modifiers(Modifiers.Private)]
		private int m_indexInMemory;
	}
}
