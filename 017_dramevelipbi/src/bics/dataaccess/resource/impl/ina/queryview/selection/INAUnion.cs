/*
 * Union set fixed to ComponentType.UNION, so the inherited getJSONObject emits the Or operator
 * code.
 */
namespace dramevel.ip.bi.bics.dataaccess.resource.impl.ina.queryview.selection {
	public class INAUnion : INAAbstractSet, dramevel.ip.bi.bics.dataaccess.provider.selector.selection.IProviderUnion {
		
		public INAUnion(INAInfoObject infoObject):base(infoObject,dramevel.ip.bi.bics.dataaccess.@base.constants.Selection.ComponentType.UNION) {
		}
	}
}
