/*
 * Serves as the top of a node tree whose only child is a systems node. Each call to
 * getChildrenInternal builds a new systems node with this node as its parent and records it in
 * createdNodes. destroy later destroys every recorded node before tearing down the base. A request
 * for the systems top-level child is answered with the first child from the base's child lookup,
 * and any other top-level type gets null. The node reports fixed values for its text, names, type
 * and icon, and most other members hand the call straight to the base class.
 */
using System;

namespace dramevel.ip.bi.bics.objectservices.consumer.impl.nodes
{
	public class OsConsumerNodeRoot : OsConsumerNodeGeneric
	{
		/// <summary>
		/// Holds every systems node handed out by getChildrenInternal so that destroy can release
		/// them. destroy sets it to null, so no children may be built afterwards.
		/// </summary>
		[IKVM.Attributes.Signature("Ljava/util/List<Lcom/sap/ip/bi/bics/objectservices/consumer/impl/nodes/OsConsumerNodeSystems;>;")]
		private java.util.List createdNodes;

		/// <summary>
		/// Returns the base's access container unchanged; getChildrenInternal passes it to each new
		/// systems node.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[IKVM.Attributes.LineNumberTable(1)]
		[IKVM.Attributes.Modifiers(IKVM.Attributes.Modifiers.Public | IKVM.Attributes.Modifiers.Bridge | IKVM.Attributes.Modifiers.Synthetic)]
		[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
		public override IAccessContainer getAccessContainer()
		{
			return base.getAccessContainer();
		}

		/// <summary>
		/// Only SYSTEMS_TOPLEVEL yields a child; any other top-level type, including ROOT, gives
		/// null, and the display mode is ignored.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[IKVM.Attributes.LineNumberTable(new byte[] { 39, 107, 138 })]
		public override IOsConsumerNode getConsumerChildByTopLevelType(global::dramevel.ip.bi.bics.objectservices.generic.OsNodeTypeTopLevel nodeType, global::dramevel.ip.bi.bics.objectservices.generic.OsMasterDisplayMode displayMode)
		{
			if (nodeType == global::dramevel.ip.bi.bics.objectservices.generic.OsNodeTypeTopLevel.SYSTEMS_TOPLEVEL)
			{
				// Takes entry 0 of the base's child array with no type filter; an empty array here
				// would throw IndexOutOfRangeException.
				return getConsumerChildren(null)[0];
			}
			return null;
		}

		/// <summary>
		/// Single-argument overload that returns the base result for the given type filter
		/// unchanged; the top-level lookup above calls it with null.
		/// </summary>
		[IKVM.Attributes.HideFromReflection]
		public IOsConsumerNode[] getConsumerChildren(global::dramevel.ip.bi.bics.objectservices.generic.OsNodeType[] nodeTypes)
		{
			return base.getConsumerChildren(nodeTypes);
		}

		/// <summary>
		/// Passes null as the base's second argument, so the root needs only an access container.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[IKVM.Attributes.LineNumberTable(new byte[] { 159, 172, 234, 56, 235, 73 })]
		public OsConsumerNodeRoot(IAccessContainer accessContainer)
			: base(accessContainer, null)
		{
			// Created in the constructor so that getChildrenInternal can always record into it
			// while the node is live.
			createdNodes = new java.util.ArrayList();
		}

		/// <summary>
		/// Destroys each recorded systems node first, then drops the list and destroys the base, so
		/// children are released before their parent.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[IKVM.Attributes.LineNumberTable(new byte[] { 159, 178, 125, 38, 200, 103, 102 })]
		public override void destroy()
		{
			java.util.Iterator iterator = createdNodes.iterator();
			while (iterator.hasNext())
			{
				global::dramevel.ip.bi.bics.objectservices.consumer.impl.nodes.OsConsumerNodeSystems osConsumerNodeSystems = (global::dramevel.ip.bi.bics.objectservices.consumer.impl.nodes.OsConsumerNodeSystems)iterator.next();
				osConsumerNodeSystems.destroy();
			}
			// From here on, getChildrenInternal would fail on the null list, and so would a second
			// call to destroy.
			createdNodes = null;
			base.destroy();
		}

		/// <summary>
		/// Fixed display text; the technical name below is an empty string rather than null.
		/// </summary>
		public override string getText()
		{
			return "Root";
		}

		public override string getTechnicalName()
		{
			return "";
		}

		/// <summary>
		/// The root has no default attribute, so both its default attribute name and its text are
		/// null.
		/// </summary>
		public override string getDefaultAttributeTechnicalName()
		{
			return null;
		}

		public override string getDefaultAttributeText()
		{
			return null;
		}

		/// <summary>
		/// Ignores both the type filter and the display mode and returns one new systems node every
		/// time. Repeated calls create and record a new node on each call, so createdNodes grows
		/// until destroy: for example, three calls leave three nodes, and destroy destroys all
		/// three.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[IKVM.Attributes.LineNumberTable(new byte[] { 16, 210, 141 })]
		protected internal override IOsConsumerNode[] getChildrenInternal(global::dramevel.ip.bi.bics.objectservices.generic.OsNodeType[] leafTypes, global::dramevel.ip.bi.bics.objectservices.generic.OsMasterDisplayMode displayMode)
		{
			global::dramevel.ip.bi.bics.objectservices.consumer.impl.nodes.OsConsumerNodeSystems osConsumerNodeSystems = new global::dramevel.ip.bi.bics.objectservices.consumer.impl.nodes.OsConsumerNodeSystems(getAccessContainer(), this);
			createdNodes.add(osConsumerNodeSystems);
			return new IOsConsumerNode[1] { osConsumerNodeSystems };
		}

		/// <summary>
		/// Older single-argument form; it forwards with a null display mode, which the two-argument
		/// version ignores anyway.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[System.Obsolete]
		[IKVM.Attributes.LineNumberTable(84)]
		public override IOsConsumerNode getConsumerChildByTopLevelType(global::dramevel.ip.bi.bics.objectservices.generic.OsNodeTypeTopLevel nodeType)
		{
			return getConsumerChildByTopLevelType(nodeType, null);
		}

		/// <summary>
		/// Both the folder type and the node type are ROOT, while the icon type below is UNKNOWN.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[IKVM.Attributes.LineNumberTable(97)]
		public override global::dramevel.ip.bi.bics.objectservices.generic.OsNodeTypeTopLevel getTopLevelFolderType()
		{
			return global::dramevel.ip.bi.bics.objectservices.generic.OsNodeTypeTopLevel.ROOT;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[IKVM.Attributes.LineNumberTable(102)]
		public override global::dramevel.ip.bi.bics.objectservices.generic.OsNodeType getType()
		{
			return global::dramevel.ip.bi.bics.objectservices.generic.OsNodeTypeTopLevel.ROOT;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[IKVM.Attributes.LineNumberTable(107)]
		public override global::dramevel.ip.bi.bics.objectservices.generic.OsNodeType getIconType()
		{
			return global::dramevel.ip.bi.bics.objectservices.generic.OsNodeType.UNKNOWN;
		}

		/// <summary>
		/// The root reports itself as not a folder and tied to no system, hence false and null.
		/// </summary>
		public override bool isFolder()
		{
			return false;
		}

		public override string getSystem()
		{
			return null;
		}

		/// <summary>
		/// File name exactly as the base produces it.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[IKVM.Attributes.LineNumberTable(1)]
		[IKVM.Attributes.Modifiers(IKVM.Attributes.Modifiers.Public | IKVM.Attributes.Modifiers.Bridge | IKVM.Attributes.Modifiers.Synthetic)]
		[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
		public override string getObjectServicesFileName()
		{
			return base.getObjectServicesFileName();
		}

		/// <summary>
		/// Path array as the base builds it, with no root-specific handling.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[IKVM.Attributes.LineNumberTable(1)]
		[IKVM.Attributes.Modifiers(IKVM.Attributes.Modifiers.Public | IKVM.Attributes.Modifiers.Bridge | IKVM.Attributes.Modifiers.Synthetic)]
		[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
		public override IOsConsumerNode[] getObjectServicesPathArray()
		{
			return base.getObjectServicesPathArray();
		}

		/// <summary>
		/// The two-argument child lookup is left to the base; only getChildrenInternal and the
		/// top-level lookup are specific to the root.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
		[IKVM.Attributes.Modifiers(IKVM.Attributes.Modifiers.Public | IKVM.Attributes.Modifiers.Bridge | IKVM.Attributes.Modifiers.Synthetic)]
		[IKVM.Attributes.LineNumberTable(1)]
		public override IOsConsumerNode[] getConsumerChildren(global::dramevel.ip.bi.bics.objectservices.generic.OsNodeType[] ontarr, global::dramevel.ip.bi.bics.objectservices.generic.OsMasterDisplayMode omdm)
		{
			return base.getConsumerChildren(ontarr, omdm);
		}

		/// <summary>
		/// Link-creation capability as the base reports it.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[IKVM.Attributes.LineNumberTable(1)]
		[IKVM.Attributes.Modifiers(IKVM.Attributes.Modifiers.Public | IKVM.Attributes.Modifiers.Bridge | IKVM.Attributes.Modifiers.Synthetic)]
		[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
		public override bool hasCreateLinkCapability()
		{
			return base.hasCreateLinkCapability();
		}

		/// <summary>
		/// Application base reached through the base class, unchanged.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[IKVM.Attributes.LineNumberTable(1)]
		[IKVM.Attributes.Modifiers(IKVM.Attributes.Modifiers.Public | IKVM.Attributes.Modifiers.Bridge | IKVM.Attributes.Modifiers.Synthetic)]
		[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
		public override global::dramevel.ip.bi.@base.application.IApplicationBase getApplicationBase()
		{
			return base.getApplicationBase();
		}

		/// <summary>
		/// Casts the base's node array to the consumer node array type; if the array's runtime type
		/// is not compatible, the cast throws InvalidCastException.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[IKVM.Attributes.NameSig("getChildren", "([Ldramevel.ip.bi.bics.objectservices.generic.OsNodeType;)[Ldramevel.ip.bi.bics.objectservices.consumer.IOsConsumerNode;")]
		[IKVM.Attributes.LineNumberTable(1)]
		[IKVM.Attributes.Modifiers(IKVM.Attributes.Modifiers.Public | IKVM.Attributes.Modifiers.Bridge | IKVM.Attributes.Modifiers.Synthetic)]
		[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
		public virtual IOsConsumerNode[] getChildrenAsConsumerNodes(global::dramevel.ip.bi.bics.objectservices.generic.OsNodeType[] ontarr)
		{
			return (IOsConsumerNode[])base.getChildren(ontarr);
		}

		/// <summary>
		/// Same cast as above, applied to the unfiltered child list.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[IKVM.Attributes.LineNumberTable(1)]
		[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
		[IKVM.Attributes.NameSig("getChildren", "()[Ldramevel.ip.bi.bics.objectservices.consumer.IOsConsumerNode;")]
		[IKVM.Attributes.Modifiers(IKVM.Attributes.Modifiers.Public | IKVM.Attributes.Modifiers.Bridge | IKVM.Attributes.Modifiers.Synthetic)]
		public virtual IOsConsumerNode[] getChildrenAsConsumerNodes()
		{
			return (IOsConsumerNode[])base.getChildren();
		}

		/// <summary>
		/// Master gateway as the base holds it.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
		[IKVM.Attributes.LineNumberTable(1)]
		[IKVM.Attributes.Modifiers(IKVM.Attributes.Modifiers.Public | IKVM.Attributes.Modifiers.Bridge | IKVM.Attributes.Modifiers.Synthetic)]
		public override global::dramevel.ip.bi.bics.objectservices.master.IOsMasterGateway getMasterGateway()
		{
			return base.getMasterGateway();
		}

		/// <summary>
		/// The base decides advanced-search support for a leaf type; the simple-search check below
		/// works the same way.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[IKVM.Attributes.LineNumberTable(1)]
		[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
		[IKVM.Attributes.Modifiers(IKVM.Attributes.Modifiers.Public | IKVM.Attributes.Modifiers.Bridge | IKVM.Attributes.Modifiers.Synthetic)]
		public override bool isAdvancedSearchSupported(global::dramevel.ip.bi.bics.objectservices.generic.OsNodeTypeLeaf ontl)
		{
			return base.isAdvancedSearchSupported(ontl);
		}

		/// <summary>
		/// Native directory string from the base, unchanged.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
		[IKVM.Attributes.Modifiers(IKVM.Attributes.Modifiers.Public | IKVM.Attributes.Modifiers.Bridge | IKVM.Attributes.Modifiers.Synthetic)]
		[IKVM.Attributes.LineNumberTable(1)]
		public override string getNativeDirectory()
		{
			return base.getNativeDirectory();
		}

		/// <summary>
		/// Parent as the base holds it.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[IKVM.Attributes.Modifiers(IKVM.Attributes.Modifiers.Public | IKVM.Attributes.Modifiers.Bridge | IKVM.Attributes.Modifiers.Synthetic)]
		[IKVM.Attributes.LineNumberTable(1)]
		[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
		public override IOsConsumerNode getParent()
		{
			return base.getParent();
		}

		/// <summary>
		/// Three-argument child lookup by type filter, name string and node type, answered by the
		/// base.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[IKVM.Attributes.LineNumberTable(1)]
		[IKVM.Attributes.Modifiers(IKVM.Attributes.Modifiers.Public | IKVM.Attributes.Modifiers.Bridge | IKVM.Attributes.Modifiers.Synthetic)]
		[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
		public override IOsConsumerNode getConsumerChild(global::dramevel.ip.bi.bics.objectservices.generic.OsNodeType[] ontarr, string s, global::dramevel.ip.bi.bics.objectservices.generic.OsNodeType ont)
		{
			return base.getConsumerChild(ontarr, s, ont);
		}

		/// <summary>
		/// Two-argument variant without the node type, also answered by the base.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
		[IKVM.Attributes.Modifiers(IKVM.Attributes.Modifiers.Public | IKVM.Attributes.Modifiers.Bridge | IKVM.Attributes.Modifiers.Synthetic)]
		[IKVM.Attributes.LineNumberTable(1)]
		public override IOsConsumerNode getConsumerChild(global::dramevel.ip.bi.bics.objectservices.generic.OsNodeType[] ontarr, string s)
		{
			return base.getConsumerChild(ontarr, s);
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
		[IKVM.Attributes.LineNumberTable(1)]
		[IKVM.Attributes.Modifiers(IKVM.Attributes.Modifiers.Public | IKVM.Attributes.Modifiers.Bridge | IKVM.Attributes.Modifiers.Synthetic)]
		public override bool isSimpleSearchSupported(global::dramevel.ip.bi.bics.objectservices.generic.OsNodeTypeLeaf ontl)
		{
			return base.isSimpleSearchSupported(ontl);
		}

		/// <summary>
		/// The search with the given criteria runs entirely in the base, and the root adds no
		/// filtering.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[IKVM.Attributes.LineNumberTable(1)]
		[IKVM.Attributes.Modifiers(IKVM.Attributes.Modifiers.Public | IKVM.Attributes.Modifiers.Bridge | IKVM.Attributes.Modifiers.Synthetic)]
		[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
		public override IOsConsumerSearchResult search(global::dramevel.ip.bi.bics.objectservices.search.IOsSearchCriteria iosc)
		{
			return base.search(iosc);
		}

		/// <summary>
		/// Localization from the base, kept protected internal like the member it overrides.
		/// </summary>
		[IKVM.Attributes.HideFromReflection]
		protected internal override global::dramevel.ip.bi.@base.service.localization.ILocalization getLocalization()
		{
			return base.getLocalization();
		}

		/// <summary>
		/// Declared without override, so it hides the base member: calls through a base-typed
		/// reference skip it, though both return the base's path.
		/// </summary>
		[IKVM.Attributes.HideFromReflection]
		public string getObjectServicesPath()
		{
			return base.getObjectServicesPath();
		}

		/// <summary>
		/// Surrogate key for the given key-value map, built by the base.
		/// </summary>
		[IKVM.Attributes.HideFromReflection]
		protected internal override string getSurrogateKey(java.util.Map keyValues)
		{
			return base.getSurrogateKey(keyValues);
		}

		/// <summary>
		/// Filtered child array as the base returns it, typed as generic nodes; the cast variants
		/// above convert the same base result to consumer nodes.
		/// </summary>
		[IKVM.Attributes.HideFromReflection]
		public override global::dramevel.ip.bi.bics.objectservices.generic.IOsNode[] getChildren(global::dramevel.ip.bi.bics.objectservices.generic.OsNodeType[] nodeTypes)
		{
			return base.getChildren(nodeTypes);
		}

		/// <summary>
		/// Unfiltered form of the same pass-through.
		/// </summary>
		[IKVM.Attributes.HideFromReflection]
		public override global::dramevel.ip.bi.bics.objectservices.generic.IOsNode[] getChildren()
		{
			return base.getChildren();
		}
	}
}
