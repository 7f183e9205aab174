/*
 * Implements the measure-member factory interfaces by passing every lookup to the dimension member
 * factory, which is taken from the simple pipe factory's poly factory at construction; the
 * drillable properties go only to the base class.
 */
namespace dramevel.ip.bi.bics.poly.pipe.impl.response.obj.factory
{
	using dramevel.ip.bi.bics.json.api;
	using dramevel.ip.bi.bics.poly.api.query.member.drillable;
	using dramevel.ip.bi.bics.poly.pipe.api.response.obj.factory;
	using System.Runtime.CompilerServices;
	
	public class PipeMemberFactoryForMeasures : AbstractPipeMemberFactory, dramevel.ip.bi.bics.poly.conn.api.factory.IConnMemberFactoryForMeasures, dramevel.ip.bi.bics.poly.conn.api.factory.IConnPresentationFactory
	{
		public PipeMemberFactoryForMeasures(dramevel.ip.bi.bics.poly.api.request.@base.IPolyDrillableProperties properties, IPipeSimpleObjectFactory simplePipeFactory) : base(properties)
		{
			// Resolved once in the constructor and kept in the readonly field, so all three
			// methods below use the same factory.
			memberFactory = simplePipeFactory.getPolyFactory().getDimensionMemberFactory();
		}

		public virtual IPolyDrillableMember getExistingMeasure(string id)
		{
			return memberFactory.getMeasureMember(id);
		}

		public virtual IPolyDrillableMember getArtificialResultMeasure()
		{
			return memberFactory.getArtificialResultMeasure();
		}

		public virtual IPolyDrillableMember getMeasureConsideringHierarchyState(IPolyDrillableMember measure, bool isCollapsed, int displayLevel)
		{
			// The conditional passes isCollapsed through unchanged; the member factory decides
			// what the collapse state and display level mean.
			return memberFactory.getMeasureConsideringHierarchyState(measure, (isCollapsed ? true : false), displayLevel);
		}

		private readonly dramevel.ip.bi.bics.poly.api.factory.IPolyMemberFactoryForDimensions memberFactory;
	}
}
