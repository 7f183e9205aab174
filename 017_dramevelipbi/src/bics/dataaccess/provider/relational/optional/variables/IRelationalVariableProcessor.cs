/*
 * An ISystemService that lists IRelationalVariable objects and submits them, with submitVariables
 * returning a boolean; IVariableSupport hands out this type.
 */
namespace dramevel.ip.bi.bics.dataaccess.provider.relational.optional.variables
{
	[global::IKVM.Attributes.Implements(new string[] { "dramevel.ip.bi.base.application.service.ISystemService" })]
	public interface IRelationalVariableProcessor : global::dramevel.ip.bi.@base.application.service.ISystemService
	{
		[global::IKVM.Attributes.Signature("()Ljava/util/List<+Lcom/sap/ip/bi/bics/dataaccess/provider/relational/optional/variables/IRelationalVariable;>;")]
		global::java.util.List getVariables();

		bool submitVariables();
	}
}
