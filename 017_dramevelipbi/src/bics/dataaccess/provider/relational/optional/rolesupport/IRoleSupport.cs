/*
 * Reports whether roles are supported and lists characteristics and key figures. Their element
 * types, ICharacteristic and IKeyfigure, appear only in the Signature attributes.
 */
namespace dramevel.ip.bi.bics.dataaccess.provider.relational.optional.rolesupport
{
	public interface IRoleSupport
	{
		bool supportsRoles();

		[global::IKVM.Attributes.Signature("()Ljava/util/List<+Lcom/sap/ip/bi/bics/dataaccess/provider/relational/optional/rolesupport/ICharacteristic;>;")]
		global::java.util.List getCharacteristics();

		[global::IKVM.Attributes.Signature("()Ljava/util/List<+Lcom/sap/ip/bi/bics/dataaccess/provider/relational/optional/rolesupport/IKeyfigure;>;")]
		global::java.util.List getKeyfigures();
	}
}
