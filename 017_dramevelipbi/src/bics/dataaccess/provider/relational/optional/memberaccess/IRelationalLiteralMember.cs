/*
 * An IRelationalMember that can be written. It adds a Presentation getter and setValue, which
 * takes a Presentation and a string and mirrors IRelationalMember.getValue(Presentation).
 * IRelationalMemberAccessSupport.createLiteralMember returns this type.
 */
namespace dramevel.ip.bi.bics.dataaccess.provider.relational.optional.memberaccess
{
	[global::IKVM.Attributes.Implements(new string[] { "dramevel.ip.bi.bics.dataaccess.provider.relational.optional.memberaccess.IRelationalMember" })]
	public interface IRelationalLiteralMember : global::dramevel.ip.bi.bics.dataaccess.provider.relational.optional.memberaccess.IRelationalMember
	{
		global::dramevel.ip.bi.bics.dataaccess.@base.constants.Presentation getPresentation();

		void setValue(global::dramevel.ip.bi.bics.dataaccess.@base.constants.Presentation p, string s);
	}
}
