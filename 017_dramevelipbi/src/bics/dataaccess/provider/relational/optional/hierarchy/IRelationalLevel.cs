/*
 * Declares an int level number, a level text and a list of members, typed through the Signature
 * attribute as subtypes of IRelationalMember.
 */
namespace dramevel.ip.bi.bics.dataaccess.provider.relational.optional.hierarchy
{
	public interface IRelationalLevel
	{
		int getLevelNumber();

		string getLevelText();

		[global::IKVM.Attributes.Signature("()Ljava/util/List<+Lcom/sap/ip/bi/bics/dataaccess/provider/relational/optional/memberaccess/IRelationalMember;>;")]
		global::java.util.List getNodes();
	}
}
