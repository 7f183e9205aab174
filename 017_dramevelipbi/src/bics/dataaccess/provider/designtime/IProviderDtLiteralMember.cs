/*
 * A literal member whose value is written per presentation with setValue, with the presentation
 * read back through getPresentation. IProviderDtInfoObject.createPresentationLiteralMember returns
 * this type.
 */
using dramevel.ip.bi.@base.application.@base;
using dramevel.ip.bi.bics.dataaccess.@base.constants;
using IKVM.Attributes;
using dramevel.ip.bi.bics.dataaccess.provider.designtime;



namespace dramevel.ip.bi.bics.dataaccess.provider.designtime
{
	[Implements(new string[] {"dramevel.ip.bi.bics.dataaccess.provider.designtime.IProviderDtInfoObjectMember"})]
	public interface IProviderDtLiteralMember : IProviderDtInfoObjectMember, dramevel.ip.bi.@base.application.@base.IObject
	{
		void setValue(Presentation p, string s);

		Presentation getPresentation();
	}

}
