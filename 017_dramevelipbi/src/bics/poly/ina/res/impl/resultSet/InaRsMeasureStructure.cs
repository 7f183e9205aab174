/*
 * Measure structure of a result set, built from a dimension JSON object, that supplies member
 * factories for measures. Its one method combines a value factory from the base class with node
 * properties from the factory given at construction.
 */
using ikvm.@internal;
using ikvm.runtime;
using dramevel.ip.bi.bics.json.api;
using dramevel.ip.bi.bics.poly.conn.api.response.resultSet;
using dramevel.ip.bi.bics.poly.conn.api.factory;
namespace dramevel.ip.bi.bics.poly.ina.res.impl.resultSet{public class InaRsMeasureStructure:AbstractInaRsDrillable,IConnRsMeasureStructure
{
private InaRsNodePropertiesFactory parentIndicesFactory;
public InaRsMeasureStructure(IJsonObject dimension,InaRsNodePropertiesFactory parentIndicesFactory):base(dimension)
{
this.parentIndicesFactory=parentIndicesFactory;
}
public virtual IConnRsDrillableMemberFactory newMemberFactory(IConnMemberFactoryForMeasures memberFactory)
{
var memberValueFactory=this.newMemberValueFactory(memberFactory);
// getNodeProperties is called anew for each member factory, not cached in this class.
return new InaRsMemberFactoryForMeasures(memberValueFactory,memberFactory,this.parentIndicesFactory.getNodeProperties() );
}
}
}
