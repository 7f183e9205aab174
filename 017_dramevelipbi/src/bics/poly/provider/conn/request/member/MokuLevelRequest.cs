/*
 * Builds a result-set request that asks for the levels of one hierarchy. The query view's static
 * capabilities provide three request objects: level, level name and level caption. Each object
 * becomes a mock dimension in a single-axis layout and gets its own drillable properties. The
 * builder then joins these with the hierarchy's composite id and the query composition.
 */
namespace dramevel.ip.bi.bics.poly.provider.conn.request.member
{
	using dramevel.ip.bi.bics.poly.api.capabilities.connectionType;
	using dramevel.ip.bi.bics.poly.api.query.infoObject;
	using dramevel.ip.bi.bics.poly.api.request.@base;
	using dramevel.ip.bi.bics.poly.api.request.resultSet;
	using dramevel.ip.bi.bics.poly.api.util;
	using dramevel.ip.bi.bics.poly.provider.conn.request.builder;
	using dramevel.ip.bi.bics.poly.provider.conn.request.dimensionProperties;
	using dramevel.ip.bi.bics.poly.provider.obj.infoObj.dimension;
	using dramevel.ip.bi.bics.poly.provider.obj.infoObj.hierarchy;
	using dramevel.ip.bi.bics.poly.provider.qv;
	using IKVM.Attributes;
	using System.Runtime.CompilerServices;
	

	[Implements(new string[]
	{
		"dramevel.ip.bi.bics.poly.api.request.resultSet.IPolyLevelRequest"
	})]
	public class MokuLevelRequest : MokuResultSetRequest, IPolyLevelRequest, IPolyResultSetRequest, IPolyBaseRequest, IPolyDrillablePropertiesContainer
	{
		// This is the composite id of the hierarchy whose levels are requested, set once by the
		// constructor.
		[Modifiers(Modifiers.Private | Modifiers.Final)]
		private string hierarchyId;

		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[]
		{
			159, 179, 140, 102, 109, 109, 141, 108, 140, 123,
			106, 105, 248, 61, 233, 70, 109, 143, 101, 107, 107, 103, 102, 229, 59
		})]
		public static MokuLevelRequest newInstance(MokuQueryView qv, IMokuHierarchy hierarchy)
		{
			IPolyCapabilitiesStaticRequestObjectLevels hierarchyLevelRequestCapabilites = qv.getStaticCapabilities().getHierarchyLevelRequestCapabilites();
			java.util.ArrayList valueList = new java.util.ArrayList();
			// The order of these three adds fixes the order of the dimensions in the layout.
			valueList.add(hierarchyLevelRequestCapabilites.getHierLevelRequestObject());
			valueList.add(hierarchyLevelRequestCapabilites.getHierLevelNameRequestObject());
			valueList.add(hierarchyLevelRequestCapabilites.getHierLevelCaptionRequestObject());
			java.util.ArrayList list = new java.util.ArrayList(valueList.size());
			// Each mock dimension maps to properties built from its own attributes, with no
			// hierarchy properties.
			java.util.HashMap hashMap = new java.util.HashMap(valueList.size());
			java.util.Iterator enumerator = valueList.iterator();
			while (enumerator.hasNext())
			{
				IPolyRequestObject requestObject = (IPolyRequestObject)enumerator.next();
				MockDimension key = MockDimension.newInstance(qv, requestObject);
				list.add(key);
				hashMap.put(key, MokuDrillableProperties.newInstanceForMembers((IMokuDimension)key, (MokuHierarchyProperties)null, key.getAttributes()));
			}
			// All three dimensions go into the first list and the second list is left empty.
			PolyAxisMapList layout = new PolyAxisMapList(list, java.util.Collections.emptyList());
			MokuLayoutSection layoutSection = new MokuLayoutSection(java.util.Collections.emptyList(), layout, false);
			// The builder's result is cast, so build() must produce a MokuLevelRequest for this
			// builder type.
			return (MokuLevelRequest)new MokuLevelRequestBuilder().setHierarchyId(hierarchy.getCompositeId()).setQueryComposition(qv.getQueryComposition()).setLayout(layoutSection).setDrillableProperties(hashMap)
				.build();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[]
		{
			159, 169, 105, 103
		})]
		public MokuLevelRequest(string hierarchyId, MokuResultSetRequest resultRequest) : base(resultRequest)
		{
			this.hierarchyId = hierarchyId;
		}

		public virtual string getHierarchyId()
		{
			return this.hierarchyId;
		}

		[HideFromJava]
		IPolyDrillableProperties IPolyDrillablePropertiesContainer.getAssignedProperties(IPolyDrillable infoObject)
		{
			return base.getAssignedProperties(infoObject);
		}
	}
}
