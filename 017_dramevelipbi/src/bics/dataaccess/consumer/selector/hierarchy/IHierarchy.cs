/*
 * Describes one hierarchy of a characteristic as a session-bound event source. It extends its own
 * metadata interface, IMdHierarchy, and can still return one through getMdHierarchy. It gives
 * access to nodes by level and name, ancestor paths for one member or for many, level bounds and
 * level-offset settings, node types, and display settings such as alignment, condensation and leaf
 * visibility. Every collection it returns comes through the read-only IUnmodifiableList interface.
 */
namespace dramevel.ip.bi.bics.dataaccess.consumer.selector.hierarchy
{
	/// <summary> <p>This class gives information about a hierarchy</p></summary>
	/// <seealso cref="T:dramevel.ip.bi.bics.dataaccess.consumer.selector.hierarchy.IDrillManager">
	/// </seealso>
	/// <seealso cref="T:dramevel.ip.bi.bics.dataaccess.consumer.selector.hierarchy.ILevel">
	/// </seealso>
	/// <seealso cref="T:dramevel.ip.bi.bics.dataaccess.consumer.metadata.IMdHierarchy">
	/// </seealso>
	/// <seealso cref="T:dramevel.ip.bi.bics.dataaccess.consumer.selector.hierarchy.INode">
	/// </seealso>
	/// <seealso cref="T:dramevel.ip.bi.bics.dataaccess.consumer.selector.hierarchy.INodeType">
	/// </seealso>
	/// <seealso cref="T:dramevel.ip.bi.bics.dataaccess.consumer.selector.IContext">
	/// </seealso>
	public interface IHierarchy : dramevel.ip.bi.@base.@event.IEventSource, dramevel.ip.bi.bics.dataaccess.consumer.metadata.IMdHierarchy, dramevel.ip.bi.@base.application.@base.IObject, IAttributeContainer, dramevel.ip.bi.bics.dataaccess.consumer.metadata.IMdAttributeContainer, IContext, IInfoObjectMemberAccessor, dramevel.ip.bi.bics.dataaccess.@base.ICustomParameterContainer, dramevel.ip.bi.@base.service.session.ISessionBoundObject
	{
		/// <summary>
		/// The literal escapes each backslash, so the constant holds two backslash characters, not
		/// four.
		/// </summary>
		public const System.String PATH_SEPERATOR = "\\\\";
		
		bool isActive();
		
		void  setActive(bool active);
		
		dramevel.ip.bi.bics.dataaccess.consumer.metadata.IMdHierarchy getMdHierarchy();
		
		ICharacteristic getCharacteristic();
		
		/// <summary>
		/// Root nodes and the nodes of one level come back through the read-only IUnmodifiableList
		/// interface.
		/// </summary>
		dramevel.ip.bi.@base.application.@base.IUnmodifiableList getRootNodes();
		
		dramevel.ip.bi.@base.application.@base.IUnmodifiableList getNodes(int level);
		
		/// <summary>
		/// Looks a node up by name and node type; the overload below takes the name alone.
		/// </summary>
		INode getNode(System.String nodeName, System.String nodeType);
		
		INode getNode(System.String nodeName);
		
		INode getParent(ICharacteristicMember member);
		
		bool supportsNativeAncestorPathNodes();
		
		bool supportsNativeAncestorPathNodesListMode();
		
		dramevel.ip.bi.@base.application.@base.IUnmodifiableList getAncestorsPathNodes(ICharacteristicMember member);
		
		/// <summary>
		/// List form of the ancestor lookup above. It takes a java.util.List of members and answers
		/// with one java.util.Map rather than one list per member.
		/// </summary>
		java.util.Map getAncestorsPathNodes(java.util.List members);
		
		ILevel getMinimumLevel();
		
		ILevel getMinimumLevelRuntime();
		
		ILevel getMaximumLevel();
		
		ILevel getLevel(int index);
		
		dramevel.ip.bi.@base.application.@base.IUnmodifiableList getLevels();
		
		bool hasHiddenLevels();
		
		bool isLevelOffsetAutoCheck();
		
		/// <summary>
		/// Unlike the other setters here, this one and setLevelOffsetRelativeCount return a bool to
		/// the caller.
		/// </summary>
		bool setLevelOffsetAutoCheck(bool autoCheck);
		
		bool isLevelOffsetRelativeCount();
		
		bool setLevelOffsetRelativeCount(bool relativeCount);
		
		int getLevelOffsetDrillLevel();
		
		int checkLevelOffsetDrillLevel();
		
		void  clearLevelOffsetDrilLLevel();
		
		bool isLevelled();
		
		void  setLeavesVisible(bool visible);
		
		bool areLeavesVisible();
		
		INodeType getNodeType(System.String name);
		
		/// <summary>
		/// Marked obsolete; getNodeTypesExt below returns the same IUnmodifiableList type.
		/// </summary>
		[System.Obsolete]
		dramevel.ip.bi.@base.application.@base.IUnmodifiableList getNodeTypes();
		
		dramevel.ip.bi.@base.application.@base.IUnmodifiableList getNodeTypesExt();
		
		bool hasHiddenNodeTypes();
		
		int getInitialDrillLevel();
		
		void  setInitialDrillLevel(int level);
		
		dramevel.ip.bi.bics.dataaccess.@base.constants.Alignment getNodeAlignment();
		
		bool hasDefaultNodeAlignment();
		
		void  setNodeAlignment(dramevel.ip.bi.bics.dataaccess.@base.constants.Alignment alignment);
		
		/// <summary>
		/// Lets a caller test an Alignment value before passing it to setNodeAlignment.
		/// </summary>
		bool supportsNodeAlignment(dramevel.ip.bi.bics.dataaccess.@base.constants.Alignment alignment);
		
		bool getNodeCondensation();
		
		void  setNodeCondensation(bool condensation);
		
		void  setMemberOfPostedNodeVisibility(dramevel.ip.bi.bics.dataaccess.@base.constants.Visibility visibility);
		
		dramevel.ip.bi.bics.dataaccess.@base.constants.Visibility getMemberOfPostedNodeVisibility();
		
		IDrillManager createMemberAccessDrillManager();
	}
}
