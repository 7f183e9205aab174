/*
 * Turns parallel per-row columns (member index, parent index, drill state, level, display level)
 * into a list of distinct hierarchy nodes, where rows sharing the same member and parent pair
 * collapse into the first one. The constructor does all the work; afterwards the getters read
 * nodes by their position in that list, while getTupleMemberIndex maps a row back to its node
 * position. With parent adjustment on, a parent value is a row number and is replaced by that
 * row's member index, with -1 meaning no parent. Example: members 7, 8, 8 with parents -1, 0, 0
 * give nodes (7,-1) and (8,7).
 */
using System.Runtime.CompilerServices;

using IKVM.Attributes;
using java;

using java.lang;
using dramevel.ip.bi.bics.poly.ina.res.impl.listEncoding;
using dramevel.ip.bi.bics.poly.ina.res.impl.type;
using java.util;

namespace dramevel.ip.bi.bics.poly.ina.res.impl.resultSet
{

	public class InaRsNodeProperties : java.lang.Object
	{
		public virtual int getMemberIndex(int index)
		{
			// index is a node position from 0 to getSize()-1, not a row number; the same holds for
			// the other per-node getters.
			return ((InaRsNodeProperties.NodeProperties) nodeList.@get(index)).memberIndex;
		}

		public virtual int getParentIndex(int index)
		{
			return ((InaRsNodeProperties.NodeProperties) this.nodeList.@get(index)).parentIndex;
		}

		public virtual int getMemberIndexofParent(int parentIndex)
		{
			// Takes a member index and returns the position of the node last registered for it; a
			// member index with no node makes the lookup null and the unboxing call fails.
			return ((Integer) this.ParentsMemberIndexMap.@get(java.lang.Integer.valueOf(parentIndex))).intValue();
		}

		public virtual InaDrillState getDrillState(int index)
		{
			return  ((InaRsNodeProperties.NodeProperties) this.nodeList.@get(index)).drillState;
		}

		public virtual int getLevel(int index)
		{
			return ((InaRsNodeProperties.NodeProperties) this.nodeList.@get(index)).level;
		}

		public virtual int getDisplayLevel(int index)
		{
			return  ((InaRsNodeProperties.NodeProperties) this.nodeList.@get(index)).displayLevel;
		}

		public virtual int getSize()
		{
			return this.nodeList.size();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[] { 159, 136, 67, 104, 103, 103, 113, 113, 113, 130, 103, 105, 105, 110, 138, 105, 106, 106, 107, 114, 119, 110, 116, 121, 228, 49, 240, 82 })]
		public InaRsNodeProperties(IHanaList memberIndices, IHanaList parentIndices, IHanaList drillStates, IHanaList levels, IHanaList displayLevels, bool adjustParentIndex) 
		{
			int adjust = adjustParentIndex ? 1 : 0;
			this.adjustParentIndex = adjustParentIndex;
			this.memberIndices = memberIndices;
			this.parentIndices = parentIndices;
			// The row count is used as capacity because it bounds the number of distinct nodes.
			this.nodeLookup = new HashMap(memberIndices.size());
			this.nodeList = new ArrayList(memberIndices.size());
			this.ParentsMemberIndexMap = new HashMap(memberIndices.size());
			int nodeIndex = 0;
			// Every other column is read at the same row, so each must hold at least as many
			// entries as memberIndices.
			for (int i = 0; i < memberIndices.size(); i++)
			{
				int memberIndex = memberIndices.getInt(i);
				int parentIndex = parentIndices.getInt(i);
				// The -1 marker is kept as is; any other parent must be a valid row number when
				// adjusting. In the example, row 1 has parent 0 and becomes memberIndices[0] = 7.
				if (adjust != 0 && parentIndex != -1)
				{
					parentIndex = memberIndices.getInt(parentIndex);
				}
				int value = drillStates.getInt(i);
				int level = levels.getInt(i);
				int displayLevel = displayLevels.getInt(i);
				InaRsNodeProperties.NodeKey nodeKey = new InaRsNodeProperties.NodeKey(memberIndex, parentIndex);
				// A repeated pair is skipped together with its drill state and levels; in the
				// example row 2 adds nothing.
				if (!this.nodeLookup.containsKey(nodeKey))
				{
					InaRsNodeProperties.NodeProperties node = new InaRsNodeProperties.NodeProperties(this, memberIndex, parentIndex, InaDrillState.of(value), level, displayLevel);
					this.nodeList.@add(node);
					this.nodeLookup.put(nodeKey, java.lang.Integer.valueOf(nodeIndex));
					// Keyed by member index, not by parent; a member seen under a second parent
					// overwrites the entry with the newer node position.
					this.ParentsMemberIndexMap.put(java.lang.Integer.valueOf(memberIndex), java.lang.Integer.valueOf(nodeIndex));
					// Stays equal to nodeList.size(), so the stored value is always the new node's
					// position.
					nodeIndex++;
				}
			}
		}

		/// <summary>
		/// Applies the same parent index adjustment as the constructor, so the key matches the
		/// stored one.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(54)]
		public virtual int getTupleMemberIndex(int index)
		{
			// index is a row number here, unlike in the per-node getters.
			int parent = this.parentIndices.getInt(index);
			if (this.adjustParentIndex && parent != -1)
			{
				parent = this.memberIndices.getInt(parent);
			}
			// Every row's key was stored in the constructor, so a valid row always finds the
			// position of the first row with its pair; in the example row 2 yields 1.
			return ((Integer) this.nodeLookup.@get(new InaRsNodeProperties.NodeKey(this.memberIndices.getInt(index), parent))).intValue();
		}

		[Modifiers(Modifiers.Private | Modifiers.Final)]
		private bool adjustParentIndex;

		/// <summary>
		/// This column and parentIndices are kept because getTupleMemberIndex rebuilds row keys
		/// from them; the other columns are read only while constructing.
		/// </summary>
		[Modifiers(Modifiers.Private | Modifiers.Final)]
		private IHanaList memberIndices;

		[Modifiers(Modifiers.Private | Modifiers.Final)]
		private IHanaList parentIndices;

		/// <summary>
		/// Maps each distinct member and parent pair to its position in nodeList.
		/// </summary>
		[Modifiers(Modifiers.Private | Modifiers.Final)]
		[Signature("Ljava/util/Map<Lcom/sap/ip/bi/bics/poly/ina/res/impl/resultSet/InaRsNodeProperties$NodeKey" + ";Ljava/lang/Integer;>;")]
		private Map nodeLookup;

		[Modifiers(Modifiers.Private | Modifiers.Final)]
		[Signature("Ljava/util/List<Lcom/sap/ip/bi/bics/poly/ina/res/impl/resultSet/InaRsNodeProperties$NodePropertie" + "s;>;")]
		private List nodeList;

		[Modifiers(Modifiers.Private | Modifiers.Final)]
		[Signature("Ljava/util/Map<Ljava/lang/Integer;Ljava/lang/Integer;>;")]
		private Map ParentsMemberIndexMap;

		/// <summary>
		/// Values of the first row seen for one key; the drill state is converted from its integer
		/// code by InaDrillState.of.
		/// </summary>
		[InnerClass(null, Modifiers.Private)]
		[SourceFile("InaRsNodeProperties.java")]
		internal sealed class NodeProperties : java.lang.Object
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			[LineNumberTable(new byte[] { 43, 111, 103, 103, 104, 104, 104 })]
			public NodeProperties(InaRsNodeProperties outer, int memberIndex, int parentIndex, InaDrillState drillState, int level, int displayLevel) 
			{
				this.outer = outer;
				this.memberIndex = memberIndex;
				this.parentIndex = parentIndex;
				this.drillState = drillState;
				this.level = level;
				this.displayLevel = displayLevel;
			}

			[Modifiers(Modifiers.Synthetic | Modifiers.Final)]
			internal InaRsNodeProperties outer;

			[Modifiers(Modifiers.Final)]
			internal int memberIndex;

			[Modifiers(Modifiers.Final)]
			internal int level;

			[Modifiers(Modifiers.Final)]
			internal int displayLevel;

			[Modifiers(Modifiers.Final)]
			internal int parentIndex;

			[Modifiers(Modifiers.Final)]
			internal InaDrillState drillState;
		}

		/// <summary>
		/// Value key for nodeLookup; equals and hashCode both use exactly the two index fields, so
		/// equal pairs find the same map entry.
		/// </summary>
		[InnerClass(null, Modifiers.Private | Modifiers.Static)]
		[SourceFile("InaRsNodeProperties.java")]
		internal sealed class NodeKey : java.lang.Object
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			[LineNumberTable(new byte[] { 56, 104, 103, 103 })]
			public NodeKey(int memberIndex, int parentIndex) 
			{
				this.memberIndex = memberIndex;
				this.parentIndex = parentIndex;
			}

			public override int hashCode()
			{
				int hash = 1;
				// For (7,-1): 31*1+7 = 38, then 31*38-1 = 1177.
				hash = 31 * hash + this.memberIndex;
				hash = 31 * hash + this.parentIndex;
				return hash;
			}

			[LineNumberTable(new byte[] { 72, 103, 130, 102, 130, 113, 130, 103, 113, 130, 113, 130 })]
			public override bool equals(object obj)
			{
				if (this == obj)
				{
					return true;
				}
				if (obj == null)
				{
					return false;
				}
				// Requires the exact same runtime type, not just any NodeKey.
				if (this.GetType() != obj.GetType())
				{
					return false;
				}
				InaRsNodeProperties.NodeKey nodeKey = (InaRsNodeProperties.NodeKey)obj;
				if (this.memberIndex != nodeKey.memberIndex)
				{
					return false;
				}
				if (this.parentIndex != nodeKey.parentIndex)
				{
					return false;
				}
				return true;
			}

			[NameSig("toString", "()Ljava.lang.String;")]
			[MethodImpl(MethodImplOptions.NoInlining)]
			[LineNumberTable(143)]
			public override string ToString()
			{
				// Renders as member:parent, e.g. 8:7.
				return new StringBuilder(java.lang.String.valueOf(this.memberIndex)).append(":").append(this.parentIndex).ToString();
			}

			[Modifiers(Modifiers.Final)]
			internal int memberIndex;

			[Modifiers(Modifiers.Final)]
			internal int parentIndex;
		}
	}
}
