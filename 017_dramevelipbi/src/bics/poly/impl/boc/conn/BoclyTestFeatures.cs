/*
 * Exposes one test-support operation: getPatternConversion passes a filter string pattern to the
 * shared InaExposedTestableFeature instance and returns its string unchanged. The
 * BoclyConnectionFactory is stored when the object is constructed, and that call does not use it.
 */
namespace dramevel.ip.bi.bics.poly.impl.boc.conn
{
	using global::System;

	[global::IKVM.Attributes.ModifiersAttribute(global::IKVM.Attributes.Modifiers.Super)]
	[global::IKVM.Attributes.InnerClassAttribute(null, 0)]
	[global::IKVM.Attributes.ImplementsAttribute(new string[] { "dramevel.ip.bi.bics.poly.api.connection.IPolyTestFeatures" })]
	[global::IKVM.Attributes.EnclosingMethodAttribute("dramevel.ip.bi.bics.poly.impl.boc.conn.BoclyConnectionFactory", "getTestFeatures", "()Ldramevel.ip.bi.bics.poly.api.connection.IPolyTestFeatures;")]
	[global::IKVM.Attributes.SourceFileAttribute("BoclyConnectionFactory.java")]
	internal sealed class BoclyTestFeatures : global::java.lang.Object, global::dramevel.ip.bi.bics.poly.api.connection.IPolyTestFeatures
	{
		[global::IKVM.Attributes.ModifiersAttribute(global::IKVM.Attributes.Modifiers.Final | global::IKVM.Attributes.Modifiers.Synthetic)]
		internal BoclyConnectionFactory factory;

		[global::System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTableAttribute(95)]
		internal BoclyTestFeatures(BoclyConnectionFactory factory)
		{
			this.factory = factory;
		}

		[global::System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTableAttribute(98)]
		public string getPatternConversion(global::dramevel.ip.bi.bics.poly.api.request.resultSet.filter.function.pattern.IPolyFilterStringPattern pattern)
		{
			// The result depends only on the pattern and the shared INSTANCE, so every
			// BoclyTestFeatures object converts a given pattern through the same helper, whatever
			// factory it holds.
			return global::dramevel.ip.bi.bics.poly.ina.req.impl.service.InaExposedTestableFeature.INSTANCE.getPatternConversion(pattern);
		}
	}
}
