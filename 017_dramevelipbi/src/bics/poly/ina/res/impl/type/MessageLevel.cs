/*
 * Defines five fixed message severity levels, each carrying an integer level equal to its ordinal.
 * The static constructor creates the instances and fills allValues, and the public properties
 * return those instances. values hands out a copy of the array, and of maps an integer back to its
 * level by linear search. isException treats ERROR and SEMANTIC_ERROR as the two levels that count
 * as exceptions.
 */
using System;

namespace dramevel.ip.bi.bics.poly.ina.res.impl.type
{
	using Enum = java.lang.Enum;
	using IllegalArgumentException = java.lang.IllegalArgumentException;
	using System2 = java.lang.System2;
	using SignatureAttribute = IKVM.Attributes.SignatureAttribute;
	using GC = System.GC;
	using MethodImpl = System.Runtime.CompilerServices.MethodImplAttribute;
	using MethodImplOptions = System.Runtime.CompilerServices.MethodImplOptions;

	[SignatureAttribute("Ljava/lang/Enum<Lcom/sap/ip/bi/bics/poly/ina/res/impl/type/MessageLevel;>;")]
	public sealed class MessageLevel : Enum
	{
		internal static readonly MessageLevel technicalInfo;

		internal static readonly MessageLevel info;

		internal static readonly MessageLevel warning;

		internal static readonly MessageLevel error;

		internal static readonly MessageLevel semanticError;

		private static readonly MessageLevel[] allValues;

		/// <summary>
		/// Numeric code given at construction. The five instances use 0 to 4, and of matches on
		/// this value.
		/// </summary>
		private int level;

		[MethodImpl(MethodImplOptions.NoInlining)]
		public static MessageLevel of(int level)
		{
			MessageLevel[] all = values();
			for (int index = 0; index < all.Length; index++)
			{
				MessageLevel value = all[index];
				// Example: of(2) checks INFO (0) and WARNING (1), then returns ERROR. of(5) or any
				// negative number matches nothing and throws IllegalArgumentException.
				if (value.level == level)
				{
					return value;
				}
			}
			throw new IllegalArgumentException();
		}

		public bool isException()
		{
			// Reference comparison works here because the private constructor is only called from
			// the static constructor, so exactly these five instances exist.
			if (this != ERROR && this != SEMANTIC_ERROR)
			{
				return false;
			}
			return true;
		}

		public static MessageLevel TECHNICAL_INFO
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return technicalInfo;
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private MessageLevel(string @string, int n, int level) : base(@string, n)
		{
			this.level = level;
			GC.KeepAlive(this);
		}

		public static MessageLevel INFO
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return info;
			}
		}

		public static MessageLevel WARNING
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return warning;
			}
		}

		public static MessageLevel ERROR
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return error;
			}
		}

		public static MessageLevel SEMANTIC_ERROR
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return semanticError;
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public static MessageLevel[] values()
		{
			MessageLevel[] source = allValues;
			MessageLevel[] tmp = new MessageLevel[source.Length];
			// Returning a fresh copy means a caller who writes into the result cannot change
			// allValues.
			System2.arraycopy(source, 0, tmp, 0, source.Length);
			return tmp;
		}

		static MessageLevel()
		{
			info = new MessageLevel("INFO", 0, 0);
			warning = new MessageLevel("WARNING", 1, 1);
			error = new MessageLevel("ERROR", 2, 2);
			semanticError = new MessageLevel("SEMANTIC_ERROR", 3, 3);
			technicalInfo = new MessageLevel("TECHNICAL_INFO", 4, 4);
			// The properties read the fields assigned just above, so this line must stay after
			// them. The array order fixes the order that values() returns and that of searches.
			allValues = new MessageLevel[] {INFO, WARNING, ERROR, SEMANTIC_ERROR, TECHNICAL_INFO};
		}

		public int getLevel()
		{
			return level;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public static MessageLevel valueOf(string name)
		{
			// Matches the names given in the static constructor, such as "ERROR". Unlike of, it
			// compares names, not numeric levels.
			return (MessageLevel) Enum.valueOf(ikvm.runtime.ClassLiteral<MessageLevel>.Value, name);
		}
	}
}
