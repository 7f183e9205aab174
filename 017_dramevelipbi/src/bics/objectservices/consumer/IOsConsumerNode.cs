using System;
using IKVM.Attributes;
using dramevel.ip.bi.bics.objectservices.generic;
using System;
using dramevel.ip.bi.bics.objectservices.search;

namespace dramevel.ip.bi.bics.objectservices.consumer
{

	/// <summary>
	/// interface for a ObjectServices node of the consumer
	/// @version 7.0
	/// </summary>
	[Implements(new string[]{"dramevel.ip.bi.bics.objectservices.generic.IOsNode", "dramevel.ip.bi.bics.objectservices.consumer.IOsConsumerSearch"})]
	public interface IOsConsumerNode : IOsNode, IOsSearch, IOsConsumerSearch
	{

		// Prefix of every logical path returned by getObjectServicesPath, for example
		// "objectservices:/TYPE.NODE_ID/FILE".
		public const string SCHEME = "objectservices:";

		// Separates the path levels after SCHEME. One separator stands between each node on the
		// way from the master node down to the file.
		public const char SEPARATOR = '/';

		// Splits an optional type prefix from the node id inside one path segment, as in
		// "TYPE.NODE_ID". Because of this, a node id that contains '.' can be misread as carrying
		// a type.
		public const char TYPE_SEPARATOR = '.';

		/// <summary>
		/// get the top-level folder type of this node
		/// 
		/// @return OsNodeTypeTopLevel the top-level folder type of this node
		///         (or OsNodeTypeTopLevel.UNKNOWN)
		/// </summary>
		OsNodeTypeTopLevel getTopLevelFolderType();

		/// <summary>
		/// return the logical path of the node. Will look like
		/// this<br>
		/// objectservices:/[TYPE.]NODE_ID/[TYPE.]NODE_ID2/FILE
		/// </summary>
		string getObjectServicesPath();

		/// <summary>
		/// get the name of the MetaData/BW model
		/// </summary>
		string getObjectServicesFileName();

		/// <summary>
		/// returns an array of all the nodes on all levels in the logical
		/// path from the master node to this node. The first entry in the list
		/// is the master systems node and the last entry is the node the method
		/// is called on.
		/// </summary>
		/// <returns> list of nodes </returns>
		IOsConsumerNode[] getObjectServicesPathArray();

		/// <summary>
		/// Get the parent node of this node or null
		/// if it is the root node
		/// 
		/// @return Parent-Node or null
		/// </summary>
		IOsConsumerNode getParent();

		/// <summary>
		/// Get the name of the system 
		/// this node belongs to.
		/// If there is no system, the function
		/// returns "".
		/// </summary>
		/// <returns> system name or "" </returns>
		string getSystem();
		/// <summary>
		/// get children of consumer node
		/// 
		/// @param ontarr
		///            Can be null, use enum OsNodeType for specifying the types of
		///            childs.
		/// @return Array of children or null if query is unsuperted
		/// @deprecated
		/// </summary>
		[Obsolete]
		IOsConsumerNode[] getConsumerChildren(OsNodeType[] ontarr);

		/// <summary>
		/// get children of consumer node. All children are recursively
		/// translated into consumer nodes. Recursion is only done once!
		/// 
		/// @param ontarr
		///            Can be null, use enum OsNodeType for specifying the types of childs.
		/// @return Array of children or null if query is unsuperted
		/// </summary>
		IOsConsumerNode[] getChildren(OsNodeType[] ontarr);

		/// <summary>
		/// get all children of consumer node.
		/// </summary>
		IOsConsumerNode[] getChildren();
		// Like getConsumerChildren(OsNodeType[]), but the children are shaped by the given master
		// display mode.
		IOsConsumerNode[] getConsumerChildren(OsNodeType[] ontarr, OsMasterDisplayMode omdm);
		// Looks up one child by its string key among the children of the given types. A null type
		// array follows the getChildren convention of no type filter.
		IOsConsumerNode getConsumerChild(OsNodeType[] ontarr, string s);
		// Like the two-argument lookup, but it also passes a node type for the child being
		// searched for.
		IOsConsumerNode getConsumerChild(OsNodeType[] ontarr, string s, OsNodeType ont);
		/// <summary>
		/// get a child of the consumer node child of the given top-level folder
		/// type. The parameter is deprecated. Use getChildByTopLevelType instead
		/// 
		/// @param TOPLEVELTYPE
		///            topLevelType the top-level folder type to filter by
		/// @return the child
		/// @deprecated
		/// </summary>
		[Obsolete]
		IOsConsumerNode getConsumerChildByTopLevelType(OsNodeTypeTopLevel topLevelType);
		/// <summary>
		/// get a child of the consumer node child of the top-level folder
		/// type that matches the specified meta data mode
		/// 
		/// @param Top-Level Node Type topLevelType the top-level folder type to
		///            filter by
		/// @param Master Display-Mode omdm The meta data mode
		/// @return the child
		/// </summary>
		IOsConsumerNode getConsumerChildByTopLevelType(OsNodeTypeTopLevel topLevelType, OsMasterDisplayMode omdm);
		/// <summary>
		/// Returns true if the node is capable of providing the node with a link,
		/// which can be used to access the object exactly as it is presented by
		/// the MasterSpec Service.
		/// </summary>
		bool hasCreateLinkCapability();

		/// <summary>
		/// for nodes on acgi_km, this function retrieves the document folder inside
		/// the km repository
		/// <strong>Only when dealing with nodes in the km repository!</strong>
		/// </summary>
		string getNativeDirectory();
	}
}
