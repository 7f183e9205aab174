/*
 * Extends a drillable with provider hierarchy support and one extra query, isTechnicalNodeType.
 */
namespace dramevel.ip.bi.bics.poly.provider.obj.infoObj.drillable
{
	public interface IMokuDrillableWithHierarchy :
		dramevel.ip.bi.bics.poly.provider.obj.infoObj.drillable.IMokuDrillable,
		dramevel.ip.bi.bics.dataaccess.provider.selector.optional.IProviderHierarchySupport
	{
		bool isTechnicalNodeType();
	}
}
