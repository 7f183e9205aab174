namespace dramevel.ip.bi.bics.dataaccess.consumer.metadata.transienthierarchies
{
	
	using Integer = java.lang.Integer;
	using String = java.lang.String;
	using List = java.util.List;

	using IInfoObjectMember = dramevel.ip.bi.bics.dataaccess.consumer.selector.IInfoObjectMember;
	using Signature = IKVM.Attributes.SignatureAttribute;

	/// <summary>
	/// <para>Interface for node of transient hierarchy.</para>
	/// 
	/// @since  4.3
	/// </summary>
	public interface IRegularTransientHierarchyNode
	{

        /// <summary>
        /// Java-side mirror of the node type ids; it is declared above the interface constants, but
        /// both sets of values must stay the same.
        /// </summary>
        [IKVM.Attributes.HideFromJava]
        public sealed class __Fields
        {
            public const string TEXT_NODE_TYPE_ID = "1HIER_NODE_SIMPLE";
            public const string CHARACTERISTIC_NODE_TYPE_ID = "7777777";
            /// <summary>
            /// REST_NOTE_TYPE_ID is an int, while the other two type ids are strings; compare it
            /// only after conversion.
            /// </summary>
            public const int REST_NOTE_TYPE_ID = 2000000502;
            private __Fields()
            {
            }
        }

		/// <summary>
		/// node type ID for text nodes.
		/// </summary>
		const string TEXT_NODE_TYPE_ID = "1HIER_NODE_SIMPLE";
		/// <summary>
		/// node type ID for characteristic nodes.
		/// </summary>
		const string CHARACTERISTIC_NODE_TYPE_ID = "7777777";
		/// <summary>
		/// The restructure node type id is an int, unlike the string ids above; getNodeTypeId
		/// returns a string.
		/// </summary>
		const int REST_NOTE_TYPE_ID = 2000000502;

		/// <returns> true if this node has children, false otherwise. </returns>
		bool hasChildren();

		/// <returns> the parent node of this node. </returns>
		IRegularTransientHierarchyNode getParent();

		/// <returns> the list with child nodes of this node. </returns>
		[Signature("()Ljava/util/List<Lcom/sap/ip/bi/bics/dataaccess/consumer/metadata/transienthierarchies/IRegularTransientHierarchyNode;>;")]
		List getChildren();

		/// <returns> the level of this node. </returns>
		int getLevel();

		/// <returns> list with all elements of this node and subnotes recursively. </returns>
		[Signature("()Ljava/util/List<Lcom/sap/ip/bi/bics/dataaccess/consumer/metadata/transienthierarchies/IRegularTransientHierarchyNode;>;")]
		List getElementsRecursively();

		/// <returns> String representation of the InfoObjects textual presentation. </returns>
		string getTextualPresentation();

		/// <returns> the Member for this node, null for folder or text node. </returns>
		IInfoObjectMember getMember();

		/// <summary>
		/// remove this node from its hierarchy.
		/// </summary>
		void remove();

		/// <returns> true if this node is a text node, false otherwise. </returns>
		/// <exception cref="java.lang.IllegalStateException"> when node has been removed. </exception>
		bool isTextNodeType();

		/// <returns> String representation of node text. </returns>
		/// <exception cref="java.lang.IllegalStateException"> when node has been removed. </exception>
		string getText();

		/// <summary>
		/// check for internal consistency of this node.
		/// </summary>
		/// <exception cref="java.lang.IllegalStateException"> when node has been removed. </exception>
		bool checkConsistency();

		/// <param name="node"> to move to </param>
		/// <param name="child"> to move </param>
		/// <param name="pos"> Position of node that which is to be moved (
		/// child of which node, second node after) </param>
		/// <exception cref="java.lang.IllegalStateException"> when node has been removed. </exception>
		void move(IRegularTransientHierarchyNode node, IRegularTransientHierarchyNode child, Integer pos);
		
		/// <summary>
		/// Key of the member behind this node; getMember returns null for text and folder nodes.
		/// </summary>
		string getMemberKey();

		/// <returns> Parent identifier. </returns>
		int getParentId();

		/// <param name="text"> Text to set </param>
		/// <exception cref="java.lang.IllegalStateException"> when node has been removed. </exception>
		void setText(string s);

		/// <exception cref="java.lang.IllegalStateException"> when node has been removed. </exception>
		IRegularTransientHierarchyNode getNodeChild(string s);

		/// <param name="child"> to add </param>
		/// <exception cref="java.lang.IllegalStateException"> when node has been removed. </exception>
		void addChild(IRegularTransientHierarchyNode child);

		/// <param name="parent"> to set </param>
		/// <exception cref="java.lang.IllegalStateException"> when node has been removed. </exception>
		void setParent(IRegularTransientHierarchyNode parent);

		/// <returns> list with all leaves of this node and subnotes recursively. </returns>
		[Signature("()Ljava/util/List<Lcom/sap/ip/bi/bics/dataaccess/consumer/metadata/transienthierarchies/IRegularTransientHierarchyNode;>;")]
		List getLeavesRecursively();

		/// <returns> list with Elements of this node and subnotes
		/// recursively as IInfoObjectMember, only method getLeavesRecursively
		/// returns IInfoObjectMemberNode (Duplicated method ) </returns>
		[Signature("()Ljava/util/List<Lcom/sap/ip/bi/bics/dataaccess/consumer/selector/IInfoObjectMember;>;")]
		List getLeavesRecursivelyAsInfoObjects();

		/// <returns> list with all elements of this node and subnotes recursively as InfoObjects </returns>
		[Signature("()Ljava/util/List<Lcom/sap/ip/bi/bics/dataaccess/consumer/selector/IInfoObjectMember;>;")]
		List getElementsRecursivelyAsInfoObjects();

		/// <summary>
		/// Compare the result with TEXT_NODE_TYPE_ID or CHARACTERISTIC_NODE_TYPE_ID.
		/// </summary>
		string getNodeTypeId();

		void setNodeTypeId(string s);

		/// <summary>
		/// true if this is a characteristic node type, not textnode nor restructure node.
		/// </summary>
		bool isCharacteristicNodeType();

		/// <summary>
		/// Sets the level directly; children are not adjusted, so keep the level consistent with
		/// getParent.
		/// </summary>
		void setLevel(int i);

		/// <summary>
		/// Sets the parent id only; it does not change the parent reference set by setParent.
		/// </summary>
		void setParentId(int i);

		void setMemberKey(string s);

		/// <summary>
		/// Position of the given direct child in this node's child list.
		/// </summary>
		int getChildPosition(IRegularTransientHierarchyNode irthn);

		/// <summary>
		/// Overload of addChild that inserts at index i, as opposed to the overload without an
		/// index.
		/// </summary>
		void addChild(IRegularTransientHierarchyNode irthn, int i);
		/// <summary>
		/// Move direct children of this node one level up in the hierarchy also and position of node is added to all sort values.
		/// 
		/// </summary>
		/// <exception cref="java.lang.IllegalStateException"> when node has been removed or if this is not a text node </exception>
		void moveOwnChildren(Integer pos);
		
	}
	
}
