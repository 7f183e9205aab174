/*
 * Describes the node type of a literal member that may later be upgraded to a real dimension
 * member node. Each descriptor asks the upgradable node to upgrade on every call and, if it gets
 * back a non-literal node, forwards to that node's own type. While the node is still a literal,
 * the string and value type descriptors return null and haveMembersText returns false. Member
 * access and capabilities are still served through the base class by the hierarchy passed to the
 * constructor.
 */
using System;
using System.Runtime.CompilerServices;
using IKVM.Attributes;
using IKVM.Runtime;
using java;
using java.lang;
using dramevel.ip.bi.bics.dataaccess.provider.@base;
using dramevel.ip.bi.bics.dataaccess.provider.metadata;
using dramevel.ip.bi.bics.dataaccess.provider.selector;
using dramevel.ip.bi.bics.dataaccess.provider.selector.optional;
using dramevel.ip.bi.bics.dataaccess.provider.selector.optional.hierarchy;
using dramevel.ip.bi.bics.poly.api.types;
using dramevel.ip.bi.bics.poly.provider.obj.infoObj.hierarchy;
using dramevel.ip.bi.bics.poly.provider.obj.member.literal;
using dramevel.ip.bi.@base.application.@base;

namespace dramevel.ip.bi.bics.poly.provider.obj.member.dimension.node.literal
{
	public class MokuNodeTypeForLiteral : AbstractMokuNodeType
	{

		[LineNumberTable(new byte[]
			{
				159, 158, 105, 103
			})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public MokuNodeTypeForLiteral(IMokuUpgradableNode upgradableNode, IMokuHierarchy hierarchy) : base(hierarchy)
		{
			// Kept so that every descriptor call can retry the upgrade; nothing here caches the
			// upgraded node.
			this.upgradableNode = upgradableNode;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[]
			{
				159, 163, 108, 107, 130
			})]
		private IMokuNodeType getNodeType()
		{
			// tryToUpgrade runs on every call, so a node that can be upgraded later starts
			// reporting its real type from then on.
			IMokuDimensionMemberNode mokuDimensionMemberNode = this.upgradableNode.tryToUpgrade();
			IMokuNodeType result;
			// A result that is still an IMokuLiteralMember has no node type to forward to, so null
			// tells the callers to use their fallback.
			if (mokuDimensionMemberNode is IMokuLiteralMember)
			{
				result = null;
			}
			else
			{
				result = mokuDimensionMemberNode.getNodeType();
			}
			return result;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[]
			{
				159, 172, 103
			})]
		public override PolyValueType getPolyValueType()
		{
			// Example: while still a literal, this returns null; after the node has been upgraded,
			// it returns the upgraded node type's poly value type.
			IMokuNodeType nodeType = this.getNodeType();
			PolyValueType result;
			if (nodeType != null)
			{
				result = nodeType.getPolyValueType();
			}
			else
			{
				result = null;
			}
			return result;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[]
			{
				159, 178, 103
			})]
		public override dramevel.ip.bi.@base.application.@base.ValueType getMemberValueType()
		{
			IMokuNodeType nodeType = this.getNodeType();
			dramevel.ip.bi.@base.application.@base.ValueType result;
			if (nodeType != null)
			{
				result = nodeType.getMemberValueType();
			}
			else
			{
				result = null;
			}
			return result;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[]
			{
				159, 184, 103
			})]
		public override bool haveMembersText()
		{
			// The fallback here is false rather than null, because the method returns a bool: a
			// literal that is not yet upgraded reports no member texts.
			IMokuNodeType nodeType = this.getNodeType();
			bool result;
			if (nodeType != null)
			{
				result = nodeType.haveMembersText();
			}
			else
			{
				result = false;
			}
			return result;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[]
			{
				159, 190, 103
			})]
		public override string getBaseInfoObjectName()
		{
			IMokuNodeType nodeType = this.getNodeType();
			string result;
			if (nodeType != null)
			{
				result = nodeType.getBaseInfoObjectName();
			}
			else
			{
				result = null;
			}
			return result;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[]
			{
				4, 103
			})]
		public override string getName()
		{
			// Name, text and id follow the same pattern: null until an upgrade succeeds, then the
			// upgraded node type's value.
			IMokuNodeType nodeType = this.getNodeType();
			string result;
			if (nodeType != null)
			{
				result = nodeType.getName();
			}
			else
			{
				result = null;
			}
			return result;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[]
			{
				10, 103
			})]
		public override string getText()
		{
			IMokuNodeType nodeType = this.getNodeType();
			string result;
			if (nodeType != null)
			{
				result = nodeType.getText();
			}
			else
			{
				result = null;
			}
			return result;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[]
			{
				16, 103
			})]
		public override string getId()
		{
			IMokuNodeType nodeType = this.getNodeType();
			string result;
			if (nodeType != null)
			{
				result = nodeType.getId();
			}
			else
			{
				result = null;
			}
			return result;
		}

		/// <summary>
		/// The source node used for the upgrade attempts; assigned once in the constructor.
		/// </summary>
		[Modifiers(Modifiers.Private | Modifiers.Final)]
		private IMokuUpgradableNode upgradableNode;
	}
}
