/*
 * Gives a connection factory's test features a pattern conversion by handing each filter pattern
 * to the shared InaExposedTestableFeature instance.
 */
using System.Runtime.CompilerServices;
using IKVM.Attributes;
using java;
using dramevel.ip.bi.bics.poly.api.connection;
using dramevel.ip.bi.bics.poly.api.request.resultSet.filter.function.pattern;
using dramevel.ip.bi.bics.poly.ina.req.impl.service;

namespace dramevel.ip.bi.bics.poly.impl.bw.conn
{
	/// <summary>
	/// Test-feature object created inside the factory's getTestFeatures method and tied to that
	/// factory through its constructor.
	/// </summary>
	[SourceFile("BwlyConnectionFactory.java")]
	[Modifiers(Modifiers.Super)]
	[InnerClass((string)null, 0)]
	[EnclosingMethod("dramevel.ip.bi.bics.poly.impl.bw.conn.BwlyConnectionFactory", "getTestFeatures", "()Ldramevel.ip.bi.bics.poly.api.connection.IPolyTestFeatures;")]
	[Implements(new string[] { "dramevel.ip.bi.bics.poly.api.connection.IPolyTestFeatures" })]
	internal sealed class BwlyTestFeatures : java.lang.Object, IPolyTestFeatures
	{
		[Modifiers(Modifiers.Final | Modifiers.Synthetic)]
		internal BwlyConnectionFactory connectionFactory;

		[LineNumberTable(81)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal BwlyTestFeatures(BwlyConnectionFactory bwlyConnectionFactory)
		{
			connectionFactory = bwlyConnectionFactory;
		}

		// Forwards the pattern unchanged to the shared instance and returns its result, so the
		// test features of every factory give the same conversion.
		[LineNumberTable(84)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public string getPatternConversion(IPolyFilterStringPattern pattern)
		{
			return InaExposedTestableFeature.INSTANCE.getPatternConversion(pattern);
		}
	}
}
