/*
 * Holds four string constants for operator capabilities: the equality operator and the names
 * SingleValue, Interval and Range.
 */
using System;
using System.Runtime.CompilerServices;


namespace dramevel.ip.bi.bics.poly.ina.res.impl.jsonParser.convention
{
	public class InaConventionsOperatorCapabilities : global::java.lang.Object
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		public InaConventionsOperatorCapabilities() : base()
		{
		}

		public const string EQUAL_OPERATOR = "=";
		public const string SINGLE_VALUE = "SingleValue";
		public const string INTERVAL = "Interval";
		public const string RANGE = "Range";
	}

}
