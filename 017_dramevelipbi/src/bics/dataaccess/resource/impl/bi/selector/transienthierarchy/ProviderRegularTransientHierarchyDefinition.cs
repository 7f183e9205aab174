/*
 * Holds a provider-side regular transient hierarchy for one characteristic: a flat list of nodes,
 * each with an id and a parent id kept as a string, plus name, text and flags. Instances come from
 * getInstance. They are filled either from a consumer definition by processConsumerDefinition or
 * from an RFC node table by regenerateDefinition. Both of these rebuild the node list and number
 * the nodes from 1 in input order. toConsumerDefinition turns the nodes back into consumer nodes,
 * parsing parent ids to ints and mapping node type ids to type names. DUMMY_TEXT_NODE_TYPE_ID
 * marks text nodes in both directions.
 */
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using IKVM.Attributes;
using dramevel.ip.bi.@base.application.service.rfcproxy;

namespace dramevel.ip.bi.bics.dataaccess.resource.impl.bi.selector.transienthierarchy
{
	[Implements(new[] { "dramevel.ip.bi.bics.dataaccess.provider.metadata.optional.transienthierarchies.IProviderRegularTransientHierarchyDefinition" })]
	public class ProviderRegularTransientHierarchyDefinition : java.lang.Object, dramevel.ip.bi.bics.dataaccess.provider.metadata.optional.transienthierarchies.IProviderRegularTransientHierarchyDefinition, dramevel.ip.bi.bics.dataaccess.provider.metadata.optional.transienthierarchies.IProviderTransientHierarchyDefinition, dramevel.ip.bi.bics.dataaccess.provider.metadata.optional.transienthierarchies.IProviderTransientHierarchySelectionElement
	{
		// Default false; changed by processConsumerDefinition, regenerateDefinition or
		// setNoRestNodes, and passed on by toConsumerDefinition.
		private bool noRestNodes = false;

		// Defaults to T; only processConsumerDefinition and setHierarchyType change it, and
		// regenerateDefinition leaves it as it was.
		private dramevel.ip.bi.bics.dataaccess.consumer.metadata.transienthierarchies.AdHocHierarchyType hierarchyType = dramevel.ip.bi.bics.dataaccess.consumer.metadata.transienthierarchies.AdHocHierarchyType.T;

		// Fixed at construction; its id becomes the node type id of every non-text node built by
		// processConsumerDefinition.
		[Modifiers(Modifiers.Private | Modifiers.Final)]
		private ProviderCharacteristic characteristic;

		// Node list in creation order; getNodes hands out this same list and addNode appends to
		// it.
		[Signature("Ljava/util/List<Lcom/sap/ip/bi/bics/dataaccess/provider/metadata/optional/transienthierarchies/IProviderRegularTransientHierarchyNode;>;")]
		private java.util.List nodes;

		private string name;

		private string text;

		// Node type id written for text nodes by processConsumerDefinition and checked by
		// toConsumerDefinition to turn them back into text nodes.
		public const int DUMMY_TEXT_NODE_TYPE_ID = -55;

		// Private, so instances are created through getInstance. The list starts empty, so addNode
		// works before any processing.
		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[]
		{
			2, 232, 50, 231, 72, 235, 71, 103, 107
		})]
		private ProviderRegularTransientHierarchyDefinition(ProviderCharacteristic characteristic)
		{
			this.characteristic = characteristic;
			nodes = new java.util.ArrayList();
		}

		// Returns the internal list itself, so changes made by callers change this definition.
		[Signature("()Ljava/util/List<Lcom/sap/ip/bi/bics/dataaccess/provider/metadata/optional/transienthierarchies/IProviderRegularTransientHierarchyNode;>;")]
		public virtual java.util.List getNodes()
		{
			return nodes;
		}

		public virtual string getName()
		{
			return name;
		}

		public virtual string getText()
		{
			return text;
		}

		public virtual bool isNoRestNodes()
		{
			return noRestNodes;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(49)]
		public static ProviderRegularTransientHierarchyDefinition getInstance(ProviderCharacteristic characteristic)
		{
			return new ProviderRegularTransientHierarchyDefinition(characteristic);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(59)]
		public virtual dramevel.ip.bi.bics.dataaccess.consumer.metadata.transienthierarchies.TransientHierarchyDefinitionType getTransientHierarchyDefinitionType()
		{
			return dramevel.ip.bi.bics.dataaccess.consumer.metadata.transienthierarchies.TransientHierarchyDefinitionType.REGULAR;
		}

		// A definition counts as valid only when it has at least one node; name, text and flags
		// are not checked.
		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[]
		{
			14, 112, 226, 69
		})]
		public virtual bool validate()
		{
			if (nodes.isEmpty())
			{
				return false;
			}
			return true;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[]
		{
			24, 109
		})]
		public virtual void addNode(dramevel.ip.bi.bics.dataaccess.provider.metadata.optional.transienthierarchies.IProviderRegularTransientHierarchyNode node)
		{
			nodes.add(node);
		}

		// Stores the caller's list reference itself, so a later processConsumerDefinition clears
		// that same list in place.
		[Signature("(Ljava/util/List<Lcom/sap/ip/bi/bics/dataaccess/provider/metadata/optional/transienthierarchies/IProviderRegularTransientHierarchyNode;>;)V")]
		public virtual void setNodes(java.util.List nodes)
		{
			this.nodes = nodes;
		}

		public virtual void setName(string name)
		{
			this.name = name;
		}

		public virtual void setText(string text)
		{
			this.text = text;
		}

		// Debug text of all fields; the sid part is the object's hash code, not a stored id.
		[NameSig("toString", "()Ljava.lang.String;")]
		public override string ToString()
		{
			return "<ProviderRegularTransientHierarchyDefinition [noRestNodes=" + noRestNodes + ", hierarchyType=" + hierarchyType + ", characteristic=" + characteristic + ", nodes=" + nodes + ", name=" + name + ", text=" + text + ", sid=" + GetHashCode() + "]>";
		}

		// Copies name, text, noRestNodes and hierarchy type, then rebuilds the nodes from the
		// consumer nodes in iteration order. Each node gets the next id, starting at 1. A map from
		// consumer node to id resolves parent references, so a parent must come before its
		// children or IllegalArgumentException is thrown. Example: root A followed by child B
		// gives A id 1 with parent null, and B id 2 with parent "1".
		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[]
		{
			63, 108, 108, 108, 140, 107, 107, 101, 171, 134,
			162, 98, 130, 125, 134, 107, 100, 104, 101, 109,
			107, 114, 101, 200, 99, 104, 103, 109, 116, 101,
			144, 108, 173, 136, 154, 110, 228, 32, 235, 98
		})]
		public virtual void processConsumerDefinition(dramevel.ip.bi.bics.dataaccess.consumer.metadata.transienthierarchies.IRegularTransientHierarchyDefinition definition)
		{
			text = definition.getText();
			name = definition.getName();
			noRestNodes = definition.isNoRestNodes();
			hierarchyType = definition.getHierarchyType();
			// Reuses the existing list, so a list shared through setNodes or getNodes is emptied
			// too.
			if (nodes == null)
			{
				nodes = new java.util.ArrayList();
			}
			else
			{
				nodes.clear();
			}
			java.util.HashMap hashMap = new java.util.HashMap();
			int nodeId = 1;
			java.util.Iterator iterator = definition.getNodes().iterator();
			while (iterator.hasNext())
			{
				dramevel.ip.bi.bics.dataaccess.consumer.metadata.transienthierarchies.IRegularTransientHierarchyNode regularTransientHierarchyNode = (dramevel.ip.bi.bics.dataaccess.consumer.metadata.transienthierarchies.IRegularTransientHierarchyNode)iterator.next();
				int nodeTypeId;
				string chavl;
				// Text nodes get the marker type id and use their text as value. Member nodes use
				// the characteristic id and the member's KEY presentation, or the raw member key
				// when no member object is attached.
				if (regularTransientHierarchyNode.isTextNodeType())
				{
					nodeTypeId = DUMMY_TEXT_NODE_TYPE_ID;
					chavl = regularTransientHierarchyNode.getText();
				}
				else
				{
					nodeTypeId = characteristic.getId();
					if (regularTransientHierarchyNode.getMember() != null)
					{
						chavl = regularTransientHierarchyNode.getMember().getValue(dramevel.ip.bi.bics.dataaccess.@base.constants.Presentation.KEY);
					}
					else
					{
						chavl = regularTransientHierarchyNode.getMemberKey();
					}
				}
				string parentId = null;
				// A parent object takes precedence. Otherwise a non-negative parent id is copied
				// as text, and a negative one leaves the node a root with a null parent.
				dramevel.ip.bi.bics.dataaccess.consumer.metadata.transienthierarchies.IRegularTransientHierarchyNode parentNode = regularTransientHierarchyNode.getParent();
				if (parentNode != null)
				{
					if (hashMap.containsKey(parentNode))
					{
						parentId = ((java.lang.Integer)hashMap.get(parentNode)).ToString();
					}
					else
					{
						throw new java.lang.IllegalArgumentException("Grouping: parent mapping missing in consumer definition processing)");
					}
				}
				else if (regularTransientHierarchyNode.getParentId() >= 0)
				{
					parentId = java.lang.Integer.ToString(regularTransientHierarchyNode.getParentId());
				}
				int level = regularTransientHierarchyNode.getLevel();
				ProviderRegularTransientHierarchyNode item = new ProviderRegularTransientHierarchyNode(nodeId, parentId, chavl, nodeTypeId, level);
				nodes.add(item);
				// Registered only after this node is built, so later nodes that name it as parent
				// find its id.
				hashMap.put(regularTransientHierarchyNode, java.lang.Integer.valueOf(nodeId));
				nodeId++;
			}
		}

		// Rebuilds the definition from an RFC table with columns CHAVL, LEVEL, NODE_TYPE and
		// PARENT_ID, one node per row in row order, with ids 1, 2, 3 and so on. noRestNodes must
		// not be null, since it is unboxed. Parent ids are always stored as text, so even a root
		// row keeps its PARENT_ID value instead of null.
		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[]
		{
			120, 103, 103, 140, 139, 162, 98, 130, 109, 167,
			100, 109, 109, 109, 115, 119, 137
		})]
		public virtual void regenerateDefinition(string name, string text, java.lang.Boolean noRestNodes, IRfcTable rfcNodes)
		{
			this.text = text;
			this.name = name;
			this.noRestNodes = noRestNodes.booleanValue();
			nodes = new java.util.ArrayList();
			int nodeId = 0;
			// The do-while reads the current row before advancing, so this check keeps an empty
			// table from being read; an empty table leaves an empty list.
			if (rfcNodes.size() > 0)
			{
				rfcNodes.firstRow();
				do
				{
					nodeId++;
					string chavl = rfcNodes.getString("CHAVL");
					int level = rfcNodes.getInt("LEVEL");
					int nodeType = rfcNodes.getInt("NODE_TYPE");
					string parent_id = java.lang.Integer.ToString(rfcNodes.getInt("PARENT_ID"));
					nodes.add(new ProviderRegularTransientHierarchyNode(nodeId, parent_id, chavl, nodeType, level));
				}
				while (rfcNodes.nextRow());
			}
		}

		// Builds a new consumer definition from the current nodes, name, text and noRestNodes.
		// Each node keeps its level and value. Its parent id string is parsed as an int, with null
		// becoming -1. Its type name is "1HIER_NODE_SIMPLE" for the text marker and "7777777" for
		// every other type id. A parent id that is not a decimal integer makes Integer.valueOf
		// throw NumberFormatException.
		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[]
		{
			160, 83, 102, 98, 102, 125, 109, 102, 101, 134,
			127, 10, 233, 57, 232, 74, 127, 0
		})]
		public virtual dramevel.ip.bi.bics.dataaccess.consumer.metadata.transienthierarchies.IRegularTransientHierarchyDefinition toConsumerDefinition()
		{
			java.util.ArrayList arrayList = new java.util.ArrayList();
			java.util.Iterator iterator = getNodes().iterator();
			while (iterator.hasNext())
			{
				dramevel.ip.bi.bics.dataaccess.provider.metadata.optional.transienthierarchies.IProviderRegularTransientHierarchyNode providerRegularTransientHierarchyNode = (dramevel.ip.bi.bics.dataaccess.provider.metadata.optional.transienthierarchies.IProviderRegularTransientHierarchyNode)iterator.next();
				string nodeTypeName;
				if (providerRegularTransientHierarchyNode.getNode_type_id() == DUMMY_TEXT_NODE_TYPE_ID)
				{
					nodeTypeName = "1HIER_NODE_SIMPLE";
				}
				else
				{
					nodeTypeName = "7777777";
				}
				dramevel.ip.bi.bics.dataaccess.consumer.impl.metadata.transienthierarchies.RegularTransientHierarchyNode.fxn();
				dramevel.ip.bi.bics.dataaccess.consumer.impl.metadata.transienthierarchies.RegularTransientHierarchyNode item = new dramevel.ip.bi.bics.dataaccess.consumer.impl.metadata.transienthierarchies.RegularTransientHierarchyNode(providerRegularTransientHierarchyNode.getLevel(), providerRegularTransientHierarchyNode.getChavl(), (providerRegularTransientHierarchyNode.getParent_id() != null) ? java.lang.Integer.valueOf(providerRegularTransientHierarchyNode.getParent_id()).intValue() : -1, nodeTypeName);
				arrayList.add(item);
			}
			dramevel.ip.bi.bics.dataaccess.consumer.impl.metadata.transienthierarchies.RegularTransientHierarchyDefinition.oe();
			dramevel.ip.bi.bics.dataaccess.consumer.impl.metadata.transienthierarchies.RegularTransientHierarchyDefinition result = new dramevel.ip.bi.bics.dataaccess.consumer.impl.metadata.transienthierarchies.RegularTransientHierarchyDefinition(getName(), getText(), isNoRestNodes(), arrayList);
			return result;
		}

		public virtual void setNoRestNodes(bool noRestNodes)
		{
			this.noRestNodes = noRestNodes;
		}

		public virtual dramevel.ip.bi.bics.dataaccess.consumer.metadata.transienthierarchies.AdHocHierarchyType getHierarchyType()
		{
			return hierarchyType;
		}

		public virtual void setHierarchyType(dramevel.ip.bi.bics.dataaccess.consumer.metadata.transienthierarchies.AdHocHierarchyType hierarchyType)
		{
			this.hierarchyType = hierarchyType;
		}
	}
}
