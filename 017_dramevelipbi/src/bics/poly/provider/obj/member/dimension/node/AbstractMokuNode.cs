/*
 * Wraps a hierarchy node and answers most node, member and value queries by forwarding them to it.
 * Name, text, info object, children list, drill state and display level are left to subclasses.
 * The wrapped node is set by the constructor and read by every forwarding method. The
 * provider-facing interface methods for parent, node type and info object are implemented
 * explicitly and routed through public bridge methods, so calls made through those interfaces end
 * at the same code as direct calls.
 */
using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using IKVM.Attributes;
using IKVM.Runtime;
using java;
using java.util;
using dramevel.ip.bi.bics.dataaccess.provider.selector.optional.hierarchy;
using dramevel.ip.bi.bics.poly.provider.obj.member.dimension.node;
using dramevel.ip.bi.bics.dataaccess.@base.constants;
using dramevel.ip.bi.bics.dataaccess.provider.selector;
using dramevel.ip.bi.@base.application.@base;
using dramevel.ip.bi.bics.poly.provider.obj.infoObj.hierarchy;
using dramevel.ip.bi.bics.poly.api.query.member.drillable;

namespace dramevel.ip.bi.bics.poly.provider.obj.member.dimension.node
{
	[Signature("<T::Lcom/sap/ip/bi/bics/poly/provider/obj/member/dimension/node/IMokuNode;>Ljava/lang/Object;Lcom/sap/ip/bi/bics/poly/provider/obj/member/dimension/node/IMokuNode;")]
	[Implements(new string[] { "dramevel.ip.bi.bics.poly.provider.obj.member.dimension.node.IMokuNode" })]
	public abstract class AbstractMokuNode : java.lang.Object, IMokuNode, IProviderNode, IProviderCharacteristicMember, IProviderInfoObjectMember, IObject, IProviderInfoObjectMemberBase, INode, IPolyDrillableMemberNode
	{
		// Holds the wrapped node, which subclasses may read directly. The constructor does not
		// reject null, so with a null node every forwarding method fails on first use.
		[Signature("TT;")]
		protected internal IMokuNode node;

		[HideFromReflection]
		public abstract string getName();

		[HideFromReflection]
		public abstract string getText();

		// getInfoObject under the provider return type; subclasses declare getInfoObject with their
		// own (narrower) type and route this bridge to it.
		[HideFromReflection]
		[NameSig("getInfoObject", "()Ldramevel.ip.bi.bics.dataaccess.provider.selector.IProviderInfoObject;")]
		public abstract IProviderInfoObject __n39dcf82789b5465d2b75d667();

		// Answers the interface call by delegating to the abstract bridge, so the subclass's
		// implementation decides the result.
		[HideFromJava]
		IProviderInfoObject IProviderInfoObjectMemberBase.getInfoObject()
		{
			return __n39dcf82789b5465d2b75d667();
		}

		[HideFromReflection]
		public abstract List getChildren();

		[HideFromReflection]
		public abstract Hierarchy.DrillState getDrillState();

		[HideFromReflection]
		public abstract int getDisplayLevel();

		[LineNumberTable(76)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual IMokuNodeType getNodeType()
		{
			return node.getNodeType();
		}

		[LineNumberTable(new byte[]
		{
			159, 157, 104, 103
		})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		[Signature("(TT;)V")]
		public AbstractMokuNode(IMokuNode node)
		{
			AbstractMokuNode abstractMokuNode;
			(abstractMokuNode = this).node = node;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(21)]
		public virtual List getChildren(int drillLevel)
		{
			// The cast assumes the wrapped node also implements IProviderNode. The drill level is
			// passed through unchanged, and the list comes straight from the wrapped node.
			return ((IProviderNode)node).getChildren(drillLevel);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(26)]
		public virtual bool isLeaf()
		{
			return node.isLeaf();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(31)]
		public virtual bool isRootNode()
		{
			return node.isRootNode();
		}

		[LineNumberTable(36)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual int getInt()
		{
			// This getter and the other value getters down to getTimeSpan return the wrapped
			// node's values as they are, with no conversion here.
			return node.getInt();
		}

		[LineNumberTable(41)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual long getLong()
		{
			return node.getLong();
		}

		[LineNumberTable(46)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual double getDouble()
		{
			return node.getDouble();
		}

		[LineNumberTable(51)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual bool hasParent()
		{
			return node.hasParent();
		}

		[LineNumberTable(56)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual bool getBoolean()
		{
			return node.getBoolean();
		}

		[LineNumberTable(61)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual Date getDate()
		{
			return node.getDate();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(66)]
		public virtual long getTimeSpan()
		{
			return node.getTimeSpan();
		}

		[LineNumberTable(71)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual IProviderLevel getLevel()
		{
			return node.getLevel();
		}

		[LineNumberTable(81)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual MemberType getType()
		{
			return node.getType();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(91)]
		public virtual bool hasAlternativeName()
		{
			return node.hasAlternativeName();
		}

		[LineNumberTable(96)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual string getAlternativeName()
		{
			return node.getAlternativeName();
		}

		[LineNumberTable(101)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual IMokuHierarchy getHierarchy()
		{
			return node.getHierarchy();
		}

		[LineNumberTable(1)]
		[NameSig("getNodeType", "()Ldramevel.ip.bi.bics.dataaccess.provider.selector.optional.hierarchy.IProviderNodeType;")]
		[MethodImpl(MethodImplOptions.NoInlining)]
		[Modifiers(Modifiers.Synthetic | Modifiers.Bridge | Modifiers.Public)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		public virtual IProviderNodeType __n874e40f1dde533ea75099b91()
		{
			// Bridge that returns getNodeType under the provider node-type return type. A subclass
			// that overrides getNodeType therefore changes this result too.
			return getNodeType();
		}

		[Modifiers(Modifiers.Bridge | Modifiers.Synthetic | Modifiers.Public)]
		[NameSig("getParent", "()Ldramevel.ip.bi.bics.dataaccess.provider.selector.optional.hierarchy.IProviderNode;")]
		[LineNumberTable(1)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual IProviderNode getProviderParent()
		{
			// Bridge for the provider parent. It calls the virtual getParent, so subclass
			// overrides apply here as well.
			return getParent();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(86)]
		public virtual IMokuNode getParent()
		{
			// Returns the wrapped node's parent as it is. That parent is not itself wrapped in an
			// AbstractMokuNode.
			return ((INode)node).getParent();
		}

		[HideFromJava]
		IProviderNode IProviderNode.getParent()
		{
			// A call through IProviderNode goes to getProviderParent, then to getParent, and
			// finally to the wrapped node.
			return getProviderParent();
		}

		[HideFromJava]
		IProviderNodeType IProviderNode.getNodeType()
		{
			// Node type follows the same route: the interface call goes to the bridge, then to
			// getNodeType, and finally to the wrapped node.
			return __n874e40f1dde533ea75099b91();
		}
	}
}
