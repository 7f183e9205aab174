using System;
using java;

using dramevel.ip.bi.bics.dataaccess.consumer.selector.hierarchy;
using dramevel.ip.bi.bics.dataaccess.@base.constants;

namespace dramevel.ip.bi.bics.dataaccess.consumer.metadata
{
	/// <summary>
	/// Read-only meta data representation of a hierarchy.
	/// </summary>
	public interface IMdHierarchy : dramevel.ip.bi.@base.application.@base.IObject
	{
		/// <summary>
		/// Gets the name of this hierarchy.
		/// </summary>
		/// <returns> the name </returns>
		string getHierarchyName();
		/// <summary>
		/// Gives the hierarchy version. Together with the hierarchy name and the validity dates, it
		/// identifies one variant of a hierarchy.
		/// </summary>
		string getVersion();
		/// <summary>
		/// Checks if this hierarchy is time dependent
		/// </summary>
		/// <returns> true if this hierarchy is time dependent, false if not. </returns>
		bool isTimeDependent();
		/// <summary>
		/// Checks if this hierarchy has a valdity <code>TimeSpan</code>.
		/// </summary>
		/// <returns> the result of the check </returns>
		bool hasValidityTimeSpan();
		/// <summary>
		/// Gets the start date of the validity <code>TimeSpan</code>
		/// </summary>
		/// <returns> the start date </returns>
		java.util.Date getValidFrom();
		/// <summary>
		/// Gets the end date of the validity <code>TimeSpan</code>
		/// </summary>
		/// <returns> the end date </returns>
		java.util.Date getValidTo();
		/// <summary>
		/// Checks if this hierarchy supports ragged leaves
		/// </summary>
		/// <returns> true if this hierarchy suports ragged leaveas, false if not. </returns>
		bool supportsNoneUniqueLeaves();
		/// <summary>
		/// Returns the characteristic on which this hierarchy is defined.
		/// </summary>
		IMdCharacteristic getMdCharacteristic();
		/// <summary>
		/// Returns the default drill level of the hierarchy
		/// </summary>
		/// <returns> the default drill level </returns>
		int getDefaultDrillLevel();
		/// <summary>
		/// Gives the node alignment used when none has been set explicitly, such as whether parent
		/// nodes appear above or below their children.
		/// </summary>
		dramevel.ip.bi.bics.dataaccess.@base.constants.Alignment getDefaultNodeAlignment();
		/// <summary>
		/// Determines if posted nodes (also called drilldown nodes) are supported by this hierarchy.
		/// </summary>
		/// <returns>
		/// Returns <code>true</code> if posted  nodes are supported; otherwise <code>false</code>.
		/// </returns>
		bool supportsPostedNodes();
		/// <summary>
		/// Gets the default visibility of the members of posted nodes (also called drilldown nodes).
		/// </summary>
		/// <returns>
		/// the visibility for members of posted nodes
		/// </returns>
		dramevel.ip.bi.bics.dataaccess.@base.constants.Visibility getDefaultForMemberOfPostedNodeVisibility();
		/// <summary>
		/// Determines if the visibility for member of the posted nodes (also called drilldown nodes) can be changed.
		/// </summary>
		/// <returns>
		/// Returns <code>true</code> if the visibility can be changed; otherwise <code>false</code>.
		/// </returns>
		bool supportsMemberOfPostedNodeVisibilityChange();
		/// <summary>
		/// Determines whether interactive member access via {@link HierarchyItemsRequest}, or {@link HierarchyRefinementStartItemsRequest} are supported for this hierarchy.
		/// </summary>
		/// <returns> true if interactive member-access is supported, false otherwise </returns>
		bool supportsMemberAccess();
		/// <summary>
		/// Gets a read-only hierarchy object for member access for this hierarchy or <code>null</code>.
		/// <br/>
		/// Caution: This method is no more supported. Use dramevel.ip.bi.bics.dataaccess.consumer.selector.hierarchy.service.HierarchyUtil#getHierarchy(IServer,HierarchyDescriptor)
		/// </summary>
		/// <returns> the hierarchy or <code>null</code> </returns>
		IHierarchy getMemberAccessHierarchy();
		/// <summary>
		/// Checks if the hierarchy is a transient one </summary>
		/// <returns> true if the hierarchy is transient, false otherwise </returns>
		bool isTransient();
	}
}
