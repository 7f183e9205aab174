/*
 * Packs a result-set position into one 64-bit value and unpacks it again. The low 32 bits hold the
 * reference, bits 32 to 62 hold the alternative, and the top bit marks that an alternative is
 * present. setEncoded and getValue convert in the two directions, while the set overloads and
 * constructors all fill the same three fields.
 */
namespace dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.resultset.matrix.impl
{
	using dramevel.ip.bi.util.builder.bi;
	using IKVM.Attributes;
	using System.Runtime.CompilerServices;
	using java.lang;
	using ikvm.runtime;

	[Modifiers(Modifiers.Super)]
	internal sealed class RsPosition : Object
	{
		internal int m_reference;

		internal bool m_hasAlternative;

		internal int m_alternative;

		/// <summary>
		/// Only the sign bit is set, so it can test and mark an alternative without touching the 63
		/// lower bits.
		/// </summary>
		protected internal const long TOP_FLAG = -9223372036854775808L;

		/// <summary>
		/// Keeps 31 bits, which strips the flag bit from the alternative after the shift in
		/// setEncoded.
		/// </summary>
		protected internal const long ALTERNATIVE_MASK = 2147483647L;

		internal void setEncoded(long value)
		{
			// Example: value = (5L << 32) | 3 | TOP_FLAG gives m_hasAlternative true, m_reference
			// 3 and m_alternative 5.
			this.m_hasAlternative = ((value & RsPosition.TOP_FLAG) != 0L);
			this.m_reference = (int)value;
			this.m_alternative = (int)(value >> 32 & 2147483647L);
		}

		[LineNumberTable(new byte[]
		{
			159,
			176,
			131,
			104,
			164,
			103
		})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal void @set(long[] encoded, int reference)
		{
			// An empty array yields position 0 with no alternative; otherwise reference indexes
			// encoded, and an out-of-range index throws.
			long value = 0L;
			if (encoded.Length > 0)
			{
				value = encoded[reference];
			}
			this.setEncoded(value);
		}

		internal void @set(int reference, bool hasAlternative, int alternative)
		{
			int m_hasAlternative = hasAlternative ? 1 : 0;
			this.m_reference = reference;
			this.m_hasAlternative = (m_hasAlternative != 0);
			this.m_alternative = alternative;
		}

		[LineNumberTable(new byte[]
		{
			159,
			159,
			134
		})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal RsPosition()
		{
		}

		[LineNumberTable(new byte[]
		{
			159,
			163,
			104,
			103
		})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		private RsPosition(long value)
		{
			this.setEncoded(value);
		}

		[LineNumberTable(new byte[]
		{
			159,
			167,
			104,
			104
		})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal RsPosition(long[] encoded, int reference)
		{
			this.set(encoded, reference);
		}

		[LineNumberTable(new byte[]
		{
			159,
			135,
			99,
			104,
			105
		})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal RsPosition(int reference, bool hasAlternative, int alternative)
		{
			int m_hasAlternative = hasAlternative ? 1 : 0;
			this.set(reference, m_hasAlternative != 0, alternative);
		}

		/// <summary>
		/// Reverses setEncoded. Reference 3 with alternative 5 encodes back to the example value;
		/// without an alternative, a non-negative reference comes back as just that number.
		/// </summary>
		internal long getValue()
		{
			long value = (long)this.m_reference;
			if (this.m_hasAlternative)
			{
				value |= (long)this.m_alternative << 32;
				value |= RsPosition.TOP_FLAG;
			}
			return value;
		}

		[LineNumberTable(new byte[]
		{
			18,
			112,
			141,
			107,
			108,
			109,
			140
		})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		[NameSig("toString", "()Ljava.lang.String;")]
		public override string ToString()
		{
			// The output reads "3" or, when an alternative is flagged, "3 [5]".
			BiStringBuilder stringBuilder = BiStringBuilderFactory.getNextAvailable(Util.getClassFromTypeHandle(typeof(RsPosition).TypeHandle));
			stringBuilder.append(this.m_reference);
			if (this.m_hasAlternative)
			{
				stringBuilder.append(" [");
				stringBuilder.append(this.m_alternative);
				stringBuilder.append("]");
			}
			return stringBuilder.resolveAndRelease();
		}
	}
}
