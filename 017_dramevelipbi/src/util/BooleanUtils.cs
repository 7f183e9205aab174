using System;
using System.Runtime.CompilerServices;
using IKVM.Attributes;

using __String = System.String;
using __StringComparison = System.StringComparison;

#pragma warning disable 1591

namespace dramevel.ip.bi.util
{

	using Boolean = java.lang.Boolean;

	/// <summary>
	/// Utility methods for <seealso cref="Boolean"/> values.
	/// </summary>
	public sealed class BooleanUtils : java.lang.Object
	{

		/// <summary>
		/// Converts boolean value to <seealso cref="String"/>-Representation
		/// </summary>
		/// <param name="b"> Boolean </param>
		/// <returns> "true" if {@code b == true}, else "false" </returns>
		public static string toString(bool b)
		{
			// Returns lowercase literals, matching what booleanValue and isBoolean accept.
			return b ? "true" : "false";
		}

		[MethodImpl(MethodImplOptions.NoInlining), LineNumberTable(9)]
		public BooleanUtils()
		{
		}

		/// <summary>
		/// Returns the <code>Boolean</code> instance representing the specified value.
		/// </summary>
		/// <param name="b">
		///            the boolean value </param>
		/// <returns> <code>Boolean.TRUE</code> if the value is true, else <code>Boolean.FALSE</code> </returns>
		[LineNumberTable(new byte[] { 159, 138, 99, 102, 166}), MethodImpl(MethodImplOptions.NoInlining)]
		public static Boolean valueOf(bool b)
		{
			// Returns the shared TRUE and FALSE constants rather than creating new instances.
			return b ? Boolean.TRUE : Boolean.FALSE;
		}

		/// <summary>
		/// Returns the boolean value represented by the specified string.
		/// A string that is equals to string "true" is translated to boolean
		/// "true"; otherwise the result is false.
		/// 
		/// It is corresponding to the interpretation in <seealso cref="Boolean#parseBoolean(String)"/>.
		/// </summary>
		/// <param name="boolValue"> string representation of a boolean value. </param>
		/// <returns> the corresponding boolean value represented by given string. </returns>
		[LineNumberTable(new byte[] { 159, 187, 102, 162, 112, 162 }), MethodImpl(MethodImplOptions.NoInlining)]
		public static bool booleanValue(string boolValue)
		{
			// Null counts as false, so this method never throws.
			if (boolValue == null)
			{
				return false;
			}

			// The comparison is exact and case sensitive: "TRUE" and " true" both give false.
			return "true".Equals(boolValue);
		}

		/// <summary>
		/// This method checks whether the literal represents a valid <seealso cref="String"/>-representation of a Boolean.
		/// </summary>
		/// <param name="boolValue"> String to check </param>
		/// <returns> True if String is "true" or "false", else false </returns>
		[LineNumberTable(new byte[] { 13, 102, 162, 112, 162, 112, 162 }), MethodImpl(MethodImplOptions.NoInlining)]
		public static bool isBoolean(string boolValue)
		{
			// Only the exact lowercase literals count as booleans; null, empty or mixed case do
			// not.
			if (boolValue == null)
			{
				return false;
			}

			if ("true".Equals(boolValue))
			{
				return true;
			}

			if ("false".Equals(boolValue))
			{
				return true;
			}

			return false;
		}

	}

}
