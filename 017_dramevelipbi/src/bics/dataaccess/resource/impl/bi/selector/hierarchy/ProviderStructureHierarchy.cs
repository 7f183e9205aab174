/*
 * Presents a provider structure as a hierarchy with one node type, which is the structure itself.
 * The drill level and node alignment are stored in an RFC state structure. The constructor builds
 * maxLevel+1 level objects and reads the initial drill level once. Root nodes are computed from
 * the structure's members on first request and cached until resetNodes clears them. The two
 * setters write to the state and raise STATE_CHANGED only when the value actually changes. Name,
 * text and alternative-name queries are passed through to the wrapped structure.
 */
using System.Runtime.CompilerServices;
using java.util;
using IKVM.Attributes;
using dramevel.ip.bi.bics.dataaccess.resource.impl.bi.selector.hierarchy;
using java;
using ikvm;
using ikvm.runtime;

namespace dramevel.ip.bi.bics.dataaccess.resource.impl.bi.selector.hierarchy
{
	[Implements(new string[] { "dramevel.ip.bi.bics.dataaccess.provider.selector.optional.hierarchy.IProviderHierarchy" })]
	public class ProviderStructureHierarchy : dramevel.ip.bi.@base.@event.EventSource, dramevel.ip.bi.bics.dataaccess.provider.selector.optional.hierarchy.IProviderHierarchy, dramevel.ip.bi.bics.dataaccess.provider.metadata.optional.IProviderMdHierarchy, dramevel.ip.bi.@base.application.@base.IObject, 
		dramevel.ip.bi.bics.dataaccess.provider.@base.IProviderCapability
	{
		// Set to -2 when the state had no drill-level field at construction. Otherwise it holds
		// the stored value minus one. getDefaultDrillLevel tests for the -2 marker.
		private int initialDrillLevel;
		// Filled in the constructor with the two node-alignment capabilities and queried by
		// supports.
		protected internal List capabilities;
		protected internal dramevel.ip.bi.@base.application.service.rfcproxy.IRfcStructure metaData;
		protected internal dramevel.ip.bi.@base.application.service.rfcproxy.IRfcStructure state;
		protected internal ProviderStructure structure;
		[Modifiers(Modifiers.Private | Modifiers.Final)]
		private List hierarchyLevels;
		// Lazy cache of the root nodes. Null means getRootNodes rebuilds it on its next call.
		private List rootNodes;
		private List nodeTypes;
		[LineNumberTable(new byte[] {
			9, 232, 50, 168, 235, 76, 103, 103, 
			135, 111, 103, 56, 233, 69, 117, 216, 
			113, 113
		}), MethodImpl(MethodImplOptions.NoInlining)]
		public ProviderStructureHierarchy(ProviderStructure structure, dramevel.ip.bi.@base.application.service.rfcproxy.IRfcStructure metaData, 
			dramevel.ip.bi.@base.application.service.rfcproxy.IRfcStructure state, int maxLevel)
		{
			initialDrillLevel = -2;
			capabilities = new ArrayList();
			this.metaData = metaData;
			this.state = state;
			this.structure = structure;
			// Example: maxLevel 3 gives capacity 4 and levels numbered 0, 1, 2 and 3.
			hierarchyLevels = new ArrayList(maxLevel + 1);
			for (int i = 0; i <= maxLevel; i++)
				hierarchyLevels.add(new ProviderStructureHierarchyLevel(this.structure, i));
			if (this.state.hasField("STRUCTURE_HRY_DRILL_LEVEL"))
				initialDrillLevel = this.state.getInt("STRUCTURE_HRY_DRILL_LEVEL") - 1;
			capabilities.add(dramevel.ip.bi.bics.dataaccess.provider.metadata.optional.ProviderMdHierarchyCapability.NODE_ALIGNMENT_BOTTOM);
			capabilities.add(dramevel.ip.bi.bics.dataaccess.provider.metadata.optional.ProviderMdHierarchyCapability.NODE_ALIGNMENT_TOP);
		}

		// Dropping the cache makes the next getRootNodes rescan the structure's current members.
		public virtual void resetNodes()
		{
			rootNodes = null;
		}

		public virtual bool isActive()
		{
			return true;
		}

		[LineNumberTable(new byte[]
		{
			39, 107, 130, 107, 109, 145, 101, 103,
			123, 237, 61, 232, 71
		}), MethodImpl(MethodImplOptions.NoInlining)]
		public virtual List getRootNodes()
		{
			if (!isActive())
				return null;
			// The member scan runs only while the cache is empty, so later member changes stay
			// unseen until resetNodes is called.
			if (rootNodes == null)
			{
				rootNodes = new ArrayList(10);
				Iterator members = structure.getMembers().iterator();
				while (members.hasNext())
				{
					object t = members.next();
					// A member is a root if it is not a node at all or is a node without a parent.
					// Roots keep the order in which the members iterate.
					if (!(t is dramevel.ip.bi.bics.dataaccess.provider.selector.optional.hierarchy.IProviderNode) || !((dramevel.ip.bi.bics.dataaccess.provider.selector.optional.hierarchy.IProviderNode)t).hasParent())
						rootNodes.add(t);
				}
			}
			return rootNodes;
		}

		public virtual List getLevels()
		{
			return hierarchyLevels;
		}

		[LineNumberTable(new byte[]
		{
			160, 69, 117, 147
		}), MethodImpl(MethodImplOptions.NoInlining)]
		public virtual int getInitialDrillLevel()
		{
			// Reads the state on each call instead of using the cached field, so the result
			// reflects setInitialDrillLevel. It returns 0 when the field is absent.
			if (state.hasField("STRUCTURE_HRY_DRILL_LEVEL"))
				return state.getInt("STRUCTURE_HRY_DRILL_LEVEL") - 1;
			return 0;
		}

		[LineNumberTable(81), MethodImpl(MethodImplOptions.NoInlining)]
		public sealed override dramevel.ip.bi.@base.service.session.ISessionAnchor getSessionAnchor()
		{
			return structure.getServiceBase().getSessionAnchor();
		}

		[LineNumberTable(111), MethodImpl(MethodImplOptions.NoInlining)]
		public virtual List getNodes(int drillLevel)
		{
			// Returns the same cached root-node list for any drillLevel.
			return getRootNodes();
		}

		[LineNumberTable(new byte[]
		{
			69, 107, 146
		}), MethodImpl(MethodImplOptions.NoInlining)]
		public virtual dramevel.ip.bi.bics.dataaccess.provider.selector.optional.hierarchy.IProviderLevel getMinimumLevel()
		{
			if (isActive())
				return (dramevel.ip.bi.bics.dataaccess.provider.selector.optional.hierarchy.IProviderLevel)getLevels().get(0);
			return null;
		}

		[LineNumberTable(new byte[]
		{
			80, 107, 158
		}), MethodImpl(MethodImplOptions.NoInlining)]
		public virtual dramevel.ip.bi.bics.dataaccess.provider.selector.optional.hierarchy.IProviderLevel getMaximumLevel()
		{
			if (isActive())
				return (dramevel.ip.bi.bics.dataaccess.provider.selector.optional.hierarchy.IProviderLevel)getLevels().get(getLevels().size() - 1);
			return null;
		}

		[LineNumberTable(new byte[] {
			91, 107, 146
		}), MethodImpl(MethodImplOptions.NoInlining)]
		public virtual dramevel.ip.bi.bics.dataaccess.provider.selector.optional.hierarchy.IProviderLevel getLevel(int number)
		{
			if (isActive())
				return (dramevel.ip.bi.bics.dataaccess.provider.selector.optional.hierarchy.IProviderLevel)getLevels().get(number);
			return null;
		}

		public virtual dramevel.ip.bi.bics.dataaccess.provider.selector.optional.hierarchy.IProviderNodeType getNodeType(string name)
		{
			// Every name resolves to the structure, which acts as the only node type.
			return structure;
		}

		[LineNumberTable(new byte[] {
			118, 107, 107, 108, 146, 135
		}), MethodImpl(MethodImplOptions.NoInlining)]
		public virtual List getNodeTypes()
		{
			if (isActive())
			{
				if (nodeTypes == null)
				{
					// The one-element list is built on first use and then reused.
					nodeTypes = new ArrayList(1);
					nodeTypes.add(structure);
				}
				return nodeTypes;
			}
			return null;
		}

		[LineNumberTable(new byte[]
		{
			160, 80, 108, 115, 139
		}), MethodImpl(MethodImplOptions.NoInlining)]
		public virtual void setInitialDrillLevel(int level)
		{
			// Compares against the zero-based value from getInitialDrillLevel and stores level
			// plus one, so level 2 is written as 3. If the level is unchanged, nothing is written
			// and no event is raised.
			if (level != getInitialDrillLevel())
			{
				state.set("STRUCTURE_HRY_DRILL_LEVEL", level + 1);
				raiseEvent(dramevel.ip.bi.bics.dataaccess.@base.constants.EventTypes.STATE_CHANGED);
			}
		}

		[LineNumberTable(205), MethodImpl(MethodImplOptions.NoInlining)]
		public virtual string getHierarchyName()
		{
			return structure.getName();
		}

		public virtual string getVersion()
		{
			return null;
		}

		public virtual Date getDueDate()
		{
			return null;
		}

		[LineNumberTable(229), MethodImpl(MethodImplOptions.NoInlining)]
		public virtual bool supports(dramevel.ip.bi.bics.dataaccess.provider.@base.CapabilityBase capability)
		{
			return capabilities.contains(capability);
		}

		public virtual List getSupportedCapabilities()
		{
			return capabilities;
		}

		public virtual Date getValidFrom()
		{
			return null;
		}

		public virtual Date getValidTo()
		{
			return null;
		}

		public virtual void setActive(bool state)
		{
		}

		[LineNumberTable(new byte[]
		{
			160, 163, 117, 118, 102, 134, 130
		}), MethodImpl(MethodImplOptions.NoInlining)]
		public virtual dramevel.ip.bi.bics.dataaccess.@base.constants.Alignment getNodeAlignment()
		{
			if (state.hasField("STRUCTURE_HRY_NODE_ALIGNMENT"))
			{
				// The stored string is converted to an Alignment. A null result, like a missing
				// field, falls back to TOP.
				var alignment = dramevel.ip.bi.bics.dataaccess.resource.impl.bi.@base.Rsbol.Alignment.convertToBics(state.getString("STRUCTURE_HRY_NODE_ALIGNMENT"));
				if (alignment == null)
					return dramevel.ip.bi.bics.dataaccess.@base.constants.Alignment.TOP;
				return alignment;
			}
			return dramevel.ip.bi.bics.dataaccess.@base.constants.Alignment.TOP;
		}

		[LineNumberTable(new byte[] {
			160, 178, 118, 103, 118, 139
		}), MethodImpl(MethodImplOptions.NoInlining)]
		public virtual void setNodeAlignment(dramevel.ip.bi.bics.dataaccess.@base.constants.Alignment alignment)
		{
			var currentAlignment = dramevel.ip.bi.bics.dataaccess.resource.impl.bi.@base.Rsbol.Alignment.convertToBics(state.getString("STRUCTURE_HRY_NODE_ALIGNMENT"));
			// Alignment values are compared by reference, and the state is written and the event
			// raised only on a difference.
			if ((object)currentAlignment != (object)alignment)
			{
				// The value is converted back to its stored string form before writing.
				state.set("STRUCTURE_HRY_NODE_ALIGNMENT", dramevel.ip.bi.bics.dataaccess.resource.impl.bi.@base.Rsbol.Alignment.convertToRsbol(alignment));
				raiseEvent(dramevel.ip.bi.bics.dataaccess.@base.constants.EventTypes.STATE_CHANGED);
			}
		}

		[LineNumberTable(304), MethodImpl(MethodImplOptions.NoInlining)]
		public virtual string getName()
		{
			return structure.getName();
		}

		[LineNumberTable(312), MethodImpl(MethodImplOptions.NoInlining)]
		public virtual string getText()
		{
			return structure.getText();
		}

		[LineNumberTable(320), MethodImpl(MethodImplOptions.NoInlining)]
		public virtual bool hasAlternativeName()
		{
			return structure.hasAlternativeName();
		}

		[LineNumberTable(328), MethodImpl(MethodImplOptions.NoInlining)]
		public virtual string getAlternativeName()
		{
			return structure.getAlternativeName();
		}

		public virtual int getDefaultDrillLevel()
		{
			// Uses the value captured at construction rather than the current state. It falls back
			// to 2 when the field was absent then.
			if (initialDrillLevel != -2)
				return initialDrillLevel;
			return 2;
		}

		[LineNumberTable(new byte[] {
			160, 234, 107, 142
		}), MethodImpl(MethodImplOptions.NoInlining)]
		public virtual dramevel.ip.bi.bics.dataaccess.provider.selector.optional.hierarchy.IProviderNode getParent(dramevel.ip.bi.bics.dataaccess.provider.selector.IProviderCharacteristicMember member)
		{
			// Members that are not nodes have no parent and yield null.
			if (member is dramevel.ip.bi.bics.dataaccess.provider.selector.optional.hierarchy.IProviderNode)
				return ((dramevel.ip.bi.bics.dataaccess.provider.selector.optional.hierarchy.IProviderNode)member).getParent();
			return null;
		}
	}
}
