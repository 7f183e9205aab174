/*
 * Gathers, for each result-set axis, a list of member lists and a list of root-node lists, which
 * subclasses turn into a member collection. enterAxis must be called first. It creates fresh lists
 * for the axis and registers them in the two axis maps. addMembers and addRootNodes then append to
 * the lists of the axis entered most recently, until the next enterAxis switches to another axis.
 */
namespace dramevel.ip.bi.bics.poly.pipe.impl.response.resultSet.factory.memberFiller
{
	using java.lang;
	using java.util;
	using dramevel.ip.bi.bics.poly.api.response.member;
	using dramevel.ip.bi.bics.poly.api.response.resultSet;
	using dramevel.ip.bi.bics.poly.api.util;
	using IKVM.Attributes;
	
	[Implements(new string[]{ "dramevel.ip.bi.bics.poly.pipe.impl.response.resultSet.factory.memberFiller.IPipeMemberFiller" })]
	[Signature("<DimensionT::Lcom/sap/ip/bi/bics/poly/api/query/infoObject/IPolyDimension;MemberT::Lcom/sap/ip/bi/bics/poly/api/query/member/drillable/IPolyDrillableMember;AttributeMemberT::Lcom/sap/ip/bi/bics/poly/api/query/member/attribute/IPolyAttributeMember;>Ljava/lang/Object;Lcom/sap/ip/bi/bics/poly/pipe/impl/response/resultSet/factory/memberFiller/IPipeMemberFiller<TDimensionT;TMemberT;TAttributeMemberT;>;")]
	public abstract class AbstractPipeMemberFiller : Object, IPipeMemberFiller
	{
		[LineNumberTable(new byte[] { 159, 175, 104, 107, 107 })]
		public AbstractPipeMemberFiller()
		{
			members = new PolyAxisMap();
			rootNodes = new PolyAxisMap();
		}

		// This maps each entered axis to its list of member lists, one entry for each addMembers
		// call.
		protected internal PolyAxisMap members
		{
			[Signature("Lcom/sap/ip/bi/bics/poly/api/util/PolyAxisMap<Ljava/util/List<Ljava/util/List<TMemberT;>;>;>;")]
			get;
			internal set;
		}

		// This maps each entered axis to its list of root-node lists, one entry for each
		// addRootNodes call.
		protected internal PolyAxisMap rootNodes
		{
			[Signature("Lcom/sap/ip/bi/bics/poly/api/util/PolyAxisMap<Ljava/util/List<Ljava/util/List<TMemberT;>;>;>;")]
			get;
			internal set;
		}

		// This points to the list of the axis entered last. It is null until enterAxis runs.
		[Signature("Ljava/util/List<Ljava/util/List<TMemberT;>;>;")]
		private List currentMembers;

		[Signature("Ljava/util/List<Ljava/util/List<TMemberT;>;>;")]
		private List currentRootNodes;

		[LineNumberTable(new byte[] { 159, 182, 127, 21, 127, 21, 114, 114 })]
		public virtual void enterAxis(PolyAxis axis, int numberOfDimensions)
		{
			// For zero dimensions, Collections.emptyList() is used, and it rejects add. So adding
			// to an axis entered with 0 dimensions throws UnsupportedOperationException.
			this.currentMembers = (numberOfDimensions != 0 ? new ArrayList(numberOfDimensions) : Collections.emptyList());
			this.currentRootNodes = (numberOfDimensions != 0 ? new ArrayList(numberOfDimensions) : Collections.emptyList());
			// The same list objects are put into the maps, so later adds through the current lists
			// show up in the maps as well.
			members.put(axis, currentMembers);
			rootNodes.put(axis, currentRootNodes);
		}

		[LineNumberTable(new byte[] { 159, 190, 107, 144, 109 })]
		[Signature("(Ljava/util/List<TMemberT;>;)V")]
		public virtual void addMembers(List members)
		{
			// The guard applies only before the first enterAxis. After that, calls go to the last
			// entered axis.
			if (currentMembers == null)
			{
				throw new IllegalStateException("Must enter axis before entering members");
			}
			currentMembers.add(members);
		}

		[LineNumberTable(new byte[] { 6, 107, 144, 109 })]
		[Signature("(Ljava/util/List<TMemberT;>;)V")]
		public virtual void addRootNodes(List rootNodes)
		{
			if (currentRootNodes == null)
			{
				// The message matches the one in addMembers, even though this call adds root
				// nodes.
				throw new IllegalStateException("Must enter axis before entering members");
			}
			currentRootNodes.add(rootNodes);
		}

		[Signature("(Lcom/sap/ip/bi/bics/poly/api/response/resultSet/PolyResultSetState;)Lcom/sap/ip/bi/bics/poly/api/response/member/IPolyMemberCollection<TMemberT;>;")]
		public abstract IPolyMemberCollection createMemberCollection(PolyResultSetState prss);
	}

}
