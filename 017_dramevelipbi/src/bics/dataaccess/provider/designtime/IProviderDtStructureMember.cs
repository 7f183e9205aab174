/*
 * A structure member. It links to a key figure through getKeyFigure, and
 * IProviderDtStructure.containsKeyFigures reports whether its structure holds key figures.
 */
using dramevel.ip.bi.bics.dataaccess.provider.designtime;
using IKVM.Attributes;



namespace dramevel.ip.bi.bics.dataaccess.provider.designtime
{
	[Implements(new string[] {"dramevel.ip.bi.bics.dataaccess.provider.designtime.IProviderDtCharacteristicMember"})]
	public interface IProviderDtStructureMember : IProviderDtCharacteristicMember, IProviderDtInfoObjectMember, dramevel.ip.bi.@base.application.@base.IObject
	{
		IProviderDtKeyFigure getKeyFigure();
	}

}
