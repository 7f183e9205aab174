/*
 * Looks up relational members and builds the objects used to query them. It finds a single member
 * by string, returns member lists by int or by IRelationalSelection, and provides factories for
 * literal members and selection components. A component from createSelectionComponent is an
 * IRelationalSelection, so it can be passed straight to getMembers.
 */
namespace dramevel.ip.bi.bics.dataaccess.provider.relational.optional.memberaccess
{
	public interface IRelationalMemberAccessSupport
	{
		global::dramevel.ip.bi.bics.dataaccess.provider.selector.selection.members.IProviderSelectionCapabilities getMemberAccessSelectionCapabilities();

		global::dramevel.ip.bi.bics.dataaccess.provider.relational.optional.memberaccess.IRelationalMember getMember(string s);

		/// <summary>
		/// Both getMembers overloads return a list that the Signature types as a wildcard of
		/// IRelationalMember subtypes, so Java code can read from it but not add to it.
		/// </summary>
		[global::IKVM.Attributes.Signature("(I)Ljava/util/List<+Lcom/sap/ip/bi/bics/dataaccess/provider/relational/optional/memberaccess/IRelationalMember;>;")]
		global::java.util.List getMembers(int i);

		[global::IKVM.Attributes.Signature("(Lcom/sap/ip/bi/bics/dataaccess/provider/relational/optional/selections/IRelationalSelection;)Ljava/util/List<+Lcom/sap/ip/bi/bics/dataaccess/provider/relational/optional/memberaccess/IRelationalMember;>;")]
		global::java.util.List getMembers(global::dramevel.ip.bi.bics.dataaccess.provider.relational.optional.selections.IRelationalSelection irs);

		global::dramevel.ip.bi.bics.dataaccess.provider.relational.optional.memberaccess.IRelationalLiteralMember createLiteralMember();

		global::dramevel.ip.bi.bics.dataaccess.provider.relational.optional.selections.IRelationalSelection createSelectionComponent(global::dramevel.ip.bi.bics.dataaccess.@base.constants.Selection.ComponentType sct);
	}
}
