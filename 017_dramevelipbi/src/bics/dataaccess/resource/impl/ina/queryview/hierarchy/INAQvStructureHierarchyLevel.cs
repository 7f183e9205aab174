/*
 * Represents one numbered level of a structure hierarchy, giving its number, a text form of that
 * number and the structure members that sit on that level. The member list is built from the
 * owning structure on first request and cached afterwards.
 */
using System;
using System.Runtime.CompilerServices;
using java;
using Object = java.lang.Object;
using dramevel.ip.bi.bics.dataaccess.provider.selector.optional.hierarchy;
using IKVM.Attributes;

namespace dramevel.ip.bi.bics.dataaccess.resource.impl.ina.queryview.hierarchy
{
	[Implements(new string[]
	{
		"dramevel.ip.bi.bics.dataaccess.provider.selector.optional.hierarchy.IProviderLevel"
	})]
	public partial class INAQvStructureHierarchyLevel : java.lang.Object, IProviderLevel
	{
		internal dramevel.ip.bi.bics.dataaccess.resource.impl.ina.queryview.INAQvStructure structure;

		public virtual int getLevelNumber()
		{
			return this.levelNumber;
		}

		[LineNumberTable(30)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual string getLevelText()
		{
			// The text is the decimal form of the number, so level 2 yields "2"; ToString returns
			// the same text.
			return global::java.lang.Integer.ToString(this.getLevelNumber());
		}

		[LineNumberTable(new byte[]
		{
			159,
			160,
			104,
			103,
			103
		})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal INAQvStructureHierarchyLevel(INAQvStructure structure, int levelNumber)
		{
			this.structure = structure;
			this.levelNumber = levelNumber;
		}

		[Signature("()Ljava/util/List<Lcom/sap/ip/bi/bics/dataaccess/resource/impl/ina/queryview/INAQvStructureMember;>;")]
		[LineNumberTable(new byte[]
		{
			159,
			177,
			107,
			108,
			113,
			120,
			113,
			13,
			232,
			70
		})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual global::java.util.List getNodes()
		{
			// The filtered list is built once, so members the structure gains later are not picked
			// up. Example: members at levels 0, 1, 1, 2 give level 1 a list of its two members, in
			// the structure's order.
			if (this.nodes == null)
			{
				global::java.util.List members = this.structure.getMembers();
				// Capacity is the full member count, an upper bound for the filtered count.
				this.nodes = new global::java.util.ArrayList(members.size());
				global::java.util.Iterator iterator = members.iterator();
				while (iterator.hasNext())
				{
					INAQvStructureMember inaqvStructureMember = (INAQvStructureMember)iterator.next();
					if (inaqvStructureMember.getLevelNumber() == this.levelNumber)
					{
						this.nodes.add(inaqvStructureMember);
					}
				}
			}
			return this.nodes;
		}

		[LineNumberTable(49)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		[NameSig("toString", "()Ljava.lang.String;")]
		public override string ToString()
		{
			return this.getLevelText();
		}

		[Modifiers(Modifiers.Private | Modifiers.Final)]
		private int levelNumber;

		[Signature("Ljava/util/List<Lcom/sap/ip/bi/bics/dataaccess/resource/impl/ina/queryview/INAQvStructureMember;>;")]
		private global::java.util.List nodes;
	}
}
