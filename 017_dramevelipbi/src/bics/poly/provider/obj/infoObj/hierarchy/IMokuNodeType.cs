/*
 * Declares a hierarchy node type that combines the provider query-view node type with member
 * access, and exposes its poly value type, string id and owning IMokuHierarchy.
 */
namespace dramevel.ip.bi.bics.poly.provider.obj.infoObj.hierarchy
{
	public interface IMokuNodeType :
		dramevel.ip.bi.bics.dataaccess.provider.queryview.optional.hierarchy.IProviderQvNodeType,
		dramevel.ip.bi.bics.dataaccess.provider.selector.optional.IProviderMemberAccessSupport
	{
		dramevel.ip.bi.bics.poly.api.types.PolyValueType getPolyValueType();
		dramevel.ip.bi.bics.poly.provider.obj.infoObj.hierarchy.IMokuHierarchy getHierarchy();
		string getId();
	}
}
