using System.Collections.Generic;
using IKVM.Attributes;
using java;
using dramevel.ip.bi.@base.@event;
using dramevel.ip.bi.@base.service.session;
using dramevel.ip.bi.bics.dataaccess.@base;
using dramevel.ip.bi.bics.dataaccess.@base.constants;
using dramevel.ip.bi.bics.dataaccess.consumer.metadata;
using dramevel.ip.bi.bics.dataaccess.consumer.metadata.transienthierarchies;
using dramevel.ip.bi.bics.dataaccess.consumer.queryview.restriction;
using dramevel.ip.bi.bics.dataaccess.consumer.queryview.structure;

using dramevel.ip.bi.@base.application.@base;

namespace dramevel.ip.bi.bics.dataaccess.consumer.queryview
{
	/// <summary>
	/// Represents a structure in a query view.
	/// </summary>
	public interface IQvStructure : IQvCharacteristic, dramevel.ip.bi.bics.dataaccess.consumer.selector.IStructure, IQvStructureMemberAccessor
	{
		// The structure's members, as both the selector's accessor and the query view's accessor declare them.
		new java.util.List getMembers();

		/// <summary>
		/// Gets if result rows with the same values in the leading free characteristics shall be considered as a single member.
		/// </summary>
		/// <returns>
		/// if the groups tuples for zero suppression flag is set.
		///      
		/// @since
		///  7.30 SP05
		///      </returns>
		bool hasGroupsTuplesForZeroSuppression();
		/// <summary>
		/// Sets if result rows with the same values in the leading free characteristics shall be considered as a single member.
		/// </summary>
		/// <param name="groupsTuplesForZeroSuppression"> 
		///      
		/// @since
		///  7.30 SP05
		///      </param>
		void setGroupsTuplesForZeroSuppression(bool groupsTuplesForZeroSuppression);
		/// <summary>
		/// Gets members from the available members of the structure.
		/// 
		/// </summary>
		/// <param name="member">
		///            the name of the member
		/// </param>
		/// <param name="presentation">
		///            presentation requested? Result: detection of display
		///            member. Otherwise: The member is a key member.
		/// </param>
		/// <returns>
		/// member if available
		/// </returns>
		IQvStructureMember getMember(string member, dramevel.ip.bi.bics.dataaccess.@base.constants.Presentation presentation);
		/// <summary>
		/// Looks up a structure member by key only. The overload above takes a presentation for
		/// resolving display members.
		/// </summary>
		IQvStructureMember getMember(string key);
		/// <summary>
		/// Gets the restriction capabilities of this structure.
		/// </summary>
		/// <returns> restriction capabilities </returns>
		IQvRestrictionCapabilities getRestrictionCapabilities();
		/// <summary>
		/// Reports whether more structure members can still be added to this structure.
		/// </summary>
		bool hasCapacityForNewStructureMembers();
		/// <summary>
		/// Indicates whether the structure supports display folders or not.
		/// </summary>
		/// <returns> true if root display folders are supported, false if not </returns>
		bool supportsDisplayFolders();
		/// <summary>
		/// Returns a list of root display folders whose items represent structure members.
		/// </summary>
		/// <returns> a list for display folders or an empty list if the structure does not support display folders </returns>
		[Signature("()Ljava/util/List<Lcom/sap/ip/bi/bics/dataaccess/consumer/base/IDisplayFolderObject<Lcom/sap/ip/bi/bics/dataaccess/consumer/queryview/IQvStructureMember;>;>;")]
		java.util.List getRootDisplayFolders();
		/// <summary>
		/// Returns the capability for adding key figures to this structure.
		/// </summary>
		IQvStructureAddKeyfigureCapability getAddKeyfigureCapability();
	}
}
