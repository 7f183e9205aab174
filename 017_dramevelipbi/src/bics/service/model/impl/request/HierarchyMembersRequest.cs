/*
 * Describes a members request for a characteristic that is read in hierarchical presentation. The
 * constructor that takes a hierarchy passes the hierarchy's characteristic to the base request. It
 * then records the hierarchy and drill level and adds the server capabilities the request needs,
 * adding more when the connection supports trapezoid hierarchy filters. The constructor that takes
 * a characteristic does none of this, so the hierarchy stays null, the drill level 0 and the
 * capability set as the base left it.
 */
using System.Runtime.CompilerServices;

using IKVM.Attributes;

namespace dramevel.ip.bi.bics.service.model.impl.request
{
	public class HierarchyMembersRequest : MembersRequest
	{
		public HierarchyMembersRequest(dramevel.ip.bi.bics.dataaccess.resource.impl.ina.queryview.INAQvCharacteristic characteristic, int maxMembers, dramevel.ip.bi.bics.dataaccess.provider.selector.selection.members.IProviderComponent selection, dramevel.ip.bi.bics.dataaccess.consumer.selector.IMemberAccessMode accessMode, bool useVariableRestrictions)
			: base(characteristic, maxMembers, selection, accessMode, useVariableRestrictions)
		{
		}

		/// <summary>
		/// Reads the members of the hierarchy's characteristic down to the given drill level.
		/// </summary>
		public HierarchyMembersRequest(dramevel.ip.bi.bics.dataaccess.resource.impl.ina.queryview.hierarchy.INAQvHierarchy hierarchy, int maxMembers, dramevel.ip.bi.bics.dataaccess.provider.selector.selection.members.IProviderComponent selection, dramevel.ip.bi.bics.dataaccess.consumer.selector.IMemberAccessMode accessMode, int drillLevel, bool useVariableRestrictions)
			: base(hierarchy.getCharacteristic(), maxMembers, selection, accessMode, useVariableRestrictions)
		{
			// The base constructor has already run here, so initialize works on the request built
			// from the hierarchy's characteristic; node-children selection is always off on this
			// path.
			initialize(hierarchy, drillLevel, false);
		}

		private dramevel.ip.bi.bics.dataaccess.resource.impl.ina.queryview.hierarchy.INAQvHierarchy hierarchy;

		private int drillLevel;

		private bool selectHierarchyNodeChildren;

		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		public static void dfk()
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void initialize(dramevel.ip.bi.bics.dataaccess.resource.impl.ina.queryview.hierarchy.INAQvHierarchy hierarchy, int drillLevel, bool selectHierarchyNodeChildren)
		{
			this.hierarchy = hierarchy;
			this.drillLevel = drillLevel;
			this.selectHierarchyNodeChildren = selectHierarchyNodeChildren;
			// The hierarchy level capability is added in every case.
			capabilities.add((object)dramevel.ip.bi.bics.dataaccess.resource.impl.ina.constants.INAServerCapability.HIERARCHY_LEVEl);
			// Only when the connection reports trapezoid filter support are that capability, the
			// unique attribute names capability and the hierarchy data exclusion filter capability
			// added as well.
			if (getConnection().supportsServerCapability(dramevel.ip.bi.bics.dataaccess.resource.impl.ina.constants.INAServerCapability.CAPABILITY_HIERARCHY_TRAPEZOID_FILTER))
			{
				capabilities.add((object)dramevel.ip.bi.bics.dataaccess.resource.impl.ina.constants.INAServerCapability.CAPABILITY_HIERARCHY_TRAPEZOID_FILTER);
				capabilities.add((object)dramevel.ip.bi.bics.dataaccess.resource.impl.ina.constants.INAServerCapability.CAPABILITY_UNIQUE_ATTRIBUTE_NAMES);
				capabilities.add((object)dramevel.ip.bi.bics.dataaccess.resource.impl.ina.constants.INAServerCapability.CAPABILITY_HIERARCHY_DATA_EXCL_FILTER);
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(41)]
		internal override INARequestType getType()
		{
			return INARequestType.ANALYTICS;
		}

		protected internal override int getDrillLevel()
		{
			return drillLevel;
		}

		protected internal override bool useHierarchicalPresentation()
		{
			// Always true, whichever constructor was used.
			return true;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(56)]
		protected internal override string getHierarchicalPresentationName()
		{
			// The name comes from the hierarchy passed to the second constructor.
			return hierarchy.getName();
		}

		protected internal override bool isSelectHierarchyNodeChildren()
		{
			return selectHierarchyNodeChildren;
		}

		[HideFromJava]
		static HierarchyMembersRequest()
		{
			MembersRequest.dfi();
		}
	}
}
