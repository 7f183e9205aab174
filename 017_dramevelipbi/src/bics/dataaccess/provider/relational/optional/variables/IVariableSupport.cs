/*
 * Declares one getter that returns the IRelationalVariableProcessor;
 * IRelationalProviderSupport.getVariableSupport returns this type.
 */
namespace dramevel.ip.bi.bics.dataaccess.provider.relational.optional.variables
{
	public interface IVariableSupport
	{
		global::dramevel.ip.bi.bics.dataaccess.provider.relational.optional.variables.IRelationalVariableProcessor getVariableProcessorInternal();
	}
}
