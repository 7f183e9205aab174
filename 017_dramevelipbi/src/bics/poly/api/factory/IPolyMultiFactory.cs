/*
 * Groups nine sub-factories behind one object, returned by IPolyConnection.getFactory. Callers use
 * it to build measures, dimensions, attributes, members, tuples, data cells, callbacks and
 * hierarchy parts.
 */
namespace dramevel.ip.bi.bics.poly.api.factory
{
	public interface IPolyMultiFactory
	{
		IPolyMeasureFactory getMeasureFactory();
		IPolyDimensionFactory getDimensionFactory();
		IPolyAttributeFactory getAttributeFactory();
		IPolyMemberFactoryForAttributes getAttributeMemberFactory();
		IPolyMemberFactoryForDimensions getDimensionMemberFactory();
		IPolyTupleFactory getTupleFactory();
		IPolyDataCellFactory getDataCellFactory();
		IPolyConnectionCallback getConnectionCallbacksFactory();
		IPolyInfoObjectAncillaryFactory getInfoObjectAncillaryFactory();
	}
}
