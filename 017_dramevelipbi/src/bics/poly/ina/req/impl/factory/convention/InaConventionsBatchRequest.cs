/*
 * Holds the constant "Batch"; the class has no state and its instances add nothing beyond
 * java.lang.Object.
 */
using System;
using System.Runtime.CompilerServices;
using IKVM.Attributes;
using java;

namespace dramevel.ip.bi.bics.poly.ina.req.impl.factory.convention
{
	public class InaConventionsBatchRequest : java.lang.Object
	{
		public const string BATCH = "Batch";

		 [MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTableAttribute(3)]
		public InaConventionsBatchRequest()
			: base()
		{
		}
	}
}
