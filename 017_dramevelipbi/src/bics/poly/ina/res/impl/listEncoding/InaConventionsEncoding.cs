/*
 * Holds the string names used for list encoding: two constants name the keys, and two values are
 * exposed as object-typed properties.
 */
#pragma warning disable 1591

namespace dramevel.ip.bi.bics.poly.ina.res.impl.listEncoding
{
	using System.Runtime.CompilerServices;

	using IKVM.Attributes;

	using java;
	using java.lang;

	public class InaConventionsEncoding : Object
	{
		public static object DELTA_RUN_LENGTH
		{
			[HideFromJava]
			get
			{
                return deltaRunLength;
			}
		}

		public static object RUN_LENGTH
		{
			[HideFromJava]
			get
			{
                return runLength;
			}
		}

		internal static object deltaRunLength;
		internal static object runLength;

		public const string ENCODING = "Encoding";
		public const string RUN_LENGTHS = "RunLengths";

		[MethodImpl(MethodImplOptions.NoInlining)]
		[System.Runtime.CompilerServices.SpecialName]
		public static void ensureClassInitialized()
		{
		}

		/// <summary>
		/// The static constructor fills the backing fields, so DELTA_RUN_LENGTH and RUN_LENGTH are
		/// non-null once the class is initialized; the fields stay internal and assignable within
		/// the assembly.
		/// </summary>
		static InaConventionsEncoding()
		{
			deltaRunLength = "DeltaRunLength";
			runLength = "RunLength";
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(3)]
		public InaConventionsEncoding()
		{
		}
	}

}
#pragma warning restore 1591
