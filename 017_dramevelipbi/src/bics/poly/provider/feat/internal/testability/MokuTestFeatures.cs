/*
 * Exposes the pattern conversion of the supplied test features for a single plain input string.
 */
using IKVM.Attributes;
using java;
using java.lang;
using dramevel.ip.bi.bics.poly.api.connection;
using dramevel.ip.bi.bics.poly.provider.conn.request.filter;
using dramevel.ip.bi.bics.poly.provider.conn.request.filter.@operator;

namespace dramevel.ip.bi.bics.poly.provider.feat.@internal.testability
{
	public class MokuTestFeatures : Object
	{
		[Modifiers(global::IKVM.Attributes.Modifiers.Private | global::IKVM.Attributes.Modifiers.Final)]
		private IPolyTestFeatures polyFeatures;

		[LineNumberTable(new byte[]
		{
			159, 153, 104, 103
		})]
		public MokuTestFeatures(IPolyTestFeatures polyFeatures)
		{
			this.polyFeatures = polyFeatures;
		}

		[LineNumberTable(16)]
		public virtual string getPatternConversionString(string input)
		{
			// Wraps the input in a CONTAINS_PATTERN string pattern, with null and false as the
			// remaining arguments, and returns whatever conversion string the features produce for
			// it.
			return polyFeatures.getPatternConversion(MokuFilterPatternFactory.INSTANCE.newStringPattern(input, null, MokuFilterOperator.CONTAINS_PATTERN, false));
		}
	}
}
