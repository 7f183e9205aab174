/*
 * Merges a dimension node with a measure, so measure nodes form a tree in which getParent and
 * getChildren navigate between IMokuMeasureNode instances.
 */
namespace dramevel.ip.bi.bics.poly.provider.obj.measure
{
	public interface IMokuMeasureNode :
		dramevel.ip.bi.bics.poly.provider.obj.member.dimension.node.IMokuNode,
		dramevel.ip.bi.bics.poly.provider.obj.measure.IMokuMeasure
	{
		dramevel.ip.bi.bics.poly.provider.obj.measure.IMokuMeasureNode getParent();
		/// <summary>
		/// Raw java list; elements are IMokuMeasureNode.
		/// </summary>
		java.util.List /*<dramevel.ip.bi.bics.poly.provider.obj.measure.IMokuMeasureNode>*/ getChildren();
	}
}
