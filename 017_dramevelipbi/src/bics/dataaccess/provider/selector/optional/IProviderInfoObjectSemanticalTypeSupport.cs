/*
 * Declares one getter that returns a SemanticValueType.
 */
namespace dramevel.ip.bi.bics.dataaccess.provider.selector.optional
{
	public interface IProviderInfoObjectSemanticalTypeSupport
	{
		global::dramevel.ip.bi.@base.application.@base.SemanticValueType getSemanticalType();
	}
}
