/*
 * Turns a provider-side hierarchy node into a node of a query-view hierarchy by passing both to
 * the base node class and keeping its own typed reference to the hierarchy. The query view,
 * selector and characteristic are not stored on the node; every call asks the hierarchy for them.
 * Overrides of base getters cast the base result to the narrower Qv interface types. Explicit
 * interface members route back through those overrides, so each interface a caller holds reaches
 * the same result. The node serves as its own node and perma object, and it never reports itself
 * as highlighted.
 */
using System.ComponentModel;
using System.Runtime.CompilerServices;
using IKVM.Attributes;
using dramevel.ip.bi.bics.dataaccess.consumer.queryview;
using dramevel.ip.bi.bics.dataaccess.consumer.queryview.hierarchy;
using dramevel.ip.bi.bics.dataaccess.consumer.selector;
using dramevel.ip.bi.bics.dataaccess.consumer.selector.hierarchy;
using dramevel.ip.bi.bics.dataaccess.provider.selector.optional.hierarchy;
using dramevel.ip.bi.util;
using java.util;


namespace dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.hierarchy
{
	public class QvNode : dramevel.ip.bi.bics.dataaccess.consumer.impl.selector.hierarchy.Node, IQvNode, INode, dramevel.ip.bi.@base.application.@base.IObject, ICharacteristicMember, IInfoObjectMember, dramevel.ip.bi.bics.dataaccess.consumer.km.IDocumentsEnabled, dramevel.ip.bi.@base.application.rri.ISender, IContext, IQvCharacteristicMember, IQvContext, IQvInfoObjectMember
	{
		/// <summary>
		/// Kept with its internal interface type so the delegating getters can call
		/// getQueryViewBase, getSelectorBase and getCharacteristicBase directly.
		/// </summary>
		private IQvHierarchyInternal hierarchy;

		[LineNumberTable(new byte[]
		{
			159, 173, 106, 103
		})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public QvNode(IQvHierarchyInternal hierarchy, IProviderNode providerNode) : base(hierarchy, providerNode)
		{
			// Set only after the base constructor has returned, so this field is still null while
			// the base constructor runs.
			this.hierarchy = hierarchy;
		}

		[LineNumberTable(37)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual IQueryViewInternal getQueryView()
		{
			// Nothing is cached on the node, so if the hierarchy returns a different query view
			// later, this call reflects that change.
			return this.hierarchy.getQueryViewBase();
		}

		public virtual bool isHighlighted()
		{
			// Constant false: nothing in this class tracks a highlight state.
			return false;
		}

		[LineNumberTable(47)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual IQvCharacteristicInternal getQvCharacteristic()
		{
			// Asks the hierarchy for the same getCharacteristicBase as getCharacteristic below, so
			// both methods return one object through different interface types.
			return this.hierarchy.getCharacteristicBase();
		}

		public override IHierarchy getHierarchy()
		{
			return this.hierarchy;
		}

		dramevel.ip.bi.bics.dataaccess.consumer.queryview.hierarchy.IQvHierarchy dramevel.ip.bi.bics.dataaccess.consumer.queryview.hierarchy.IQvNode.getHierarchy()
		{
			// The hierarchy is always the constructor argument, so this cast succeeds only if that
			// object also implements IQvHierarchy.
			return (dramevel.ip.bi.bics.dataaccess.consumer.queryview.hierarchy.IQvHierarchy) getHierarchy();
		}

		[LineNumberTable(42)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override dramevel.ip.bi.bics.dataaccess.consumer.impl.selector.ISelectorBase getSelector()
		{
			// Replaces the base selector with the hierarchy's selector, so IContext.getSelector
			// and IQvContext.getSelector both follow the hierarchy.
			return this.hierarchy.getSelectorBase();
		}

		[LineNumberTable(52)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override ICharacteristic getCharacteristic()
		{
			return this.hierarchy.getCharacteristicBase();
		}

		[LineNumberTable(67)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override INodeType getNodeType()
		{
			// The cast throws InvalidCastException if the base returns a node type that is not an
			// IQvNodeType. A null result passes through unchanged.
			return (IQvNodeType)base.getNodeType();
		}

		dramevel.ip.bi.bics.dataaccess.consumer.queryview.hierarchy.IQvNodeType dramevel.ip.bi.bics.dataaccess.consumer.queryview.hierarchy.IQvNode.getNodeType()
		{
			return (dramevel.ip.bi.bics.dataaccess.consumer.queryview.hierarchy.IQvNodeType) getNodeType();
		}

		[LineNumberTable(72)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override IInfoObject getInfoObject()
		{
			// Same narrowing as getNodeType: a non-null info object from the base must implement
			// IQvInfoObject.
			return (IQvInfoObject)base.getInfoObject();
		}

		dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQvInfoObject dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQvInfoObjectMember.getInfoObject()
		{
			return (dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQvInfoObject) getInfoObject();
		}

		[LineNumberTable(77)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override INode getParent()
		{
			// A root node's null parent passes through the cast. Any non-null parent must be an
			// IQvNode.
			return (IQvNode)base.getParent();
		}

		dramevel.ip.bi.bics.dataaccess.consumer.queryview.hierarchy.IQvNode dramevel.ip.bi.bics.dataaccess.consumer.queryview.hierarchy.IQvNode.getParent()
		{
			return (dramevel.ip.bi.bics.dataaccess.consumer.queryview.hierarchy.IQvNode) getParent();
		}

		public override INode getNode()
		{
			// The node is its own characteristic member, so getNode on this object yields the
			// object itself.
			return this;
		}

		dramevel.ip.bi.bics.dataaccess.consumer.queryview.hierarchy.IQvNode dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQvCharacteristicMember.getNode()
		{
			return (dramevel.ip.bi.bics.dataaccess.consumer.queryview.hierarchy.IQvNode) getNode();
		}

		public override IInfoObjectMember getPermaObject()
		{
			// Returns this, so getPermaObject always yields the same instance and never a copy.
			return this;
		}

		dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQvCharacteristicMember dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQvCharacteristicMember.getPermaObject()
		{
			return (dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQvCharacteristicMember) getPermaObject();
		}

		[LineNumberTable(new byte[]
		{
			47, 104
		})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override IAttributeMember getAttributeMember(IAttribute attribute)
		{
			IAttributeMember attributeMember = base.getAttributeMember(attribute);
			// The member is looked up by the base with the given attribute. The cast requires any
			// non-null result to implement IQvAttributeMember.
			return (IQvAttributeMember)attributeMember;
		}

		dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQvAttributeMember dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQvCharacteristicMember.getAttributeMember(IAttribute attribute)
		{
			return (dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQvAttributeMember) getAttributeMember(attribute);
		}

		public override IInfoObjectMember retrievePermaObject()
		{
			// Behaves like getPermaObject: no lookup happens, and the call returns this.
			return this;
		}

		dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQvCharacteristicMember dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQvCharacteristicMember.retrievePermaObject()
		{
			return (dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQvCharacteristicMember) retrievePermaObject();
		}

		[LineNumberTable(1), EditorBrowsable(EditorBrowsableState.Never)]
		[MethodImpl(MethodImplOptions.NoInlining), NameSig("getQueryView", "()Ldramevel.ip.bi.bics.dataaccess.consumer.queryview.IQueryView;"), Modifiers(Modifiers.Public | Modifiers.Synthetic | Modifiers.Bridge)]
		public virtual IQueryView __n40fb72fefdee8020586f395e()
		{
			// NameSig exposes this method as getQueryView with the IQueryView return type. It
			// simply forwards to the typed override above.
			return getQueryView();
		}

		[LineNumberTable(1), EditorBrowsable(EditorBrowsableState.Never)]
		[MethodImpl(MethodImplOptions.NoInlining), NameSig("getHierarchy", "()Ldramevel.ip.bi.bics.dataaccess.consumer.selector.hierarchy.IHierarchy;"), Modifiers(Modifiers.Public | Modifiers.Synthetic | Modifiers.Bridge)]
		public virtual IHierarchy __ne23368ef237622a8f58a7d22()
		{
			// Forwards to getHierarchy. An override of getHierarchy in a subclass also changes
			// what this method returns.
			return getHierarchy();
		}

		[LineNumberTable(1), EditorBrowsable(EditorBrowsableState.Never)]
		[Modifiers(Modifiers.Public | Modifiers.Synthetic | Modifiers.Bridge), NameSig("getNodeType", "()Ldramevel.ip.bi.bics.dataaccess.consumer.selector.hierarchy.INodeType;"), MethodImpl(MethodImplOptions.NoInlining)]
		public virtual INodeType __n874e40f1dde533ea75099b91()
		{
			return getNodeType();
		}

		[LineNumberTable(1), EditorBrowsable(EditorBrowsableState.Never)]
		[MethodImpl(MethodImplOptions.NoInlining), NameSig("getInfoObject", "()Ldramevel.ip.bi.bics.dataaccess.consumer.selector.IInfoObject;"), Modifiers(Modifiers.Public | Modifiers.Synthetic | Modifiers.Bridge)]
		public virtual IInfoObject __n39dcf82789b5465d2b75d667()
		{
			return getInfoObject();
		}

		[LineNumberTable(1), EditorBrowsable(EditorBrowsableState.Never)]
		[NameSig("getParent", "()Ldramevel.ip.bi.bics.dataaccess.consumer.selector.hierarchy.INode;"), MethodImpl(MethodImplOptions.NoInlining), Modifiers(Modifiers.Public | Modifiers.Synthetic | Modifiers.Bridge)]
		public virtual INode __nc97262c1fea81f9005de3606()
		{
			// Forwards to the getParent override, so the cast done there also applies to callers
			// holding this Java signature.
			return getParent();
		}

		[LineNumberTable(1), EditorBrowsable(EditorBrowsableState.Never)]
		[MethodImpl(MethodImplOptions.NoInlining), NameSig("getNode", "()Ldramevel.ip.bi.bics.dataaccess.consumer.selector.hierarchy.INode;"), Modifiers(Modifiers.Public | Modifiers.Synthetic | Modifiers.Bridge)]
		public virtual INode __ne44d2f208235baf49a86028e()
		{
			return getNode();
		}

		[LineNumberTable(1), EditorBrowsable(EditorBrowsableState.Never)]
		[MethodImpl(MethodImplOptions.NoInlining), Modifiers(Modifiers.Public | Modifiers.Synthetic | Modifiers.Bridge), NameSig("getQvCharacteristic", "()Ldramevel.ip.bi.bics.dataaccess.consumer.queryview.IQvCharacteristic;")]
		public virtual IQvCharacteristic __nbcc8c9f5bdb5fecc3b1bae69()
		{
			return getQvCharacteristic();
		}


		[EditorBrowsable(EditorBrowsableState.Never)]
		[Modifiers(Modifiers.Public | Modifiers.Synthetic | Modifiers.Bridge), LineNumberTable(1), NameSig("getPermaObject", "()Ldramevel.ip.bi.bics.dataaccess.consumer.selector.IInfoObjectMember;"), MethodImpl(MethodImplOptions.NoInlining)]
		public override IInfoObjectMember __nc2b85fe8da57f81c63840122()
		{
			// Overrides a base method with the same NameSig, so callers of the base signature get
			// this instance back.
			return getPermaObject();
		}

		[Modifiers(Modifiers.Public | Modifiers.Synthetic | Modifiers.Bridge), MethodImpl(MethodImplOptions.NoInlining), NameSig("getAttributeMember", "(Ldramevel.ip.bi.bics.dataaccess.consumer.selector.IAttribute;)Ldramevel.ip.bi.bics.dataaccess.consumer.selector.IAttributeMember;"), LineNumberTable(1), EditorBrowsable(EditorBrowsableState.Never)]
		public virtual IAttributeMember __nfe4edaa5ec7c963f44d48251(IAttribute ia)
		{
			// Passes the attribute through unchanged. A null attribute is handled by whatever
			// base.getAttributeMember does with it.
			return getAttributeMember(ia);
		}




		[NameSig("retrievePermaObject", "()Ldramevel.ip.bi.bics.dataaccess.consumer.selector.IInfoObjectMember;"), LineNumberTable(1), Modifiers(Modifiers.Public | Modifiers.Synthetic | Modifiers.Bridge), EditorBrowsable(EditorBrowsableState.Never), MethodImpl(MethodImplOptions.NoInlining)]
		public override IInfoObjectMember __n9fd0a8c7a845795706f16514()
		{
			return retrievePermaObject();
		}



		[EditorBrowsable(EditorBrowsableState.Never), NameSig("getSelector", "()Ldramevel.ip.bi.bics.dataaccess.consumer.selector.ISelector;"), Modifiers(Modifiers.Public | Modifiers.Synthetic | Modifiers.Bridge), LineNumberTable(1), MethodImpl(MethodImplOptions.NoInlining)]
		public override ISelector __ndb273c5063fb5e91609ed8f4()
		{
			return getSelector();
		}

		[HideFromJava]
		INode INode.getParent()
		{
			// Explicit INode members go through the forwarding methods into the virtual overrides.
			// A subclass therefore changes results for every interface by overriding one method.
			return __nc97262c1fea81f9005de3606();
		}

		[HideFromJava]
		INodeType INode.getNodeType()
		{
			return __n874e40f1dde533ea75099b91();
		}

		[HideFromJava]
		IHierarchy INode.getHierarchy()
		{
			return __ne23368ef237622a8f58a7d22();
		}

		[HideFromJava]
		ICharacteristic ICharacteristicMember.getCharacteristic()
		{
			return getCharacteristic();
		}

		[HideFromJava]
		INode ICharacteristicMember.getNode()
		{
			return __ne44d2f208235baf49a86028e();
		}

		[HideFromJava]
		ICharacteristicMember ICharacteristicMember.getPermaObject()
		{
			// getPermaObject returns this, which implements ICharacteristicMember, so the cast
			// holds unless a subclass returns another object.
			return (ICharacteristicMember) getPermaObject();
		}

		[HideFromJava]
		ICharacteristicMember ICharacteristicMember.retrievePermaObject()
		{
			return (ICharacteristicMember) retrievePermaObject();
		}

		[HideFromJava]
		IAttributeMember IInfoObjectMember.getAttributeMember(IAttribute a)
		{
			return __nfe4edaa5ec7c963f44d48251(a);
		}

		[HideFromJava]
		IInfoObject IInfoObjectMember.getInfoObject()
		{
			return __n39dcf82789b5465d2b75d667();
		}

		[HideFromJava]
		IInfoObjectMember IInfoObjectMember.retrievePermaObject()
		{
			return retrievePermaObject();
		}

		[HideFromJava]
		IInfoObjectMember IInfoObjectMember.getPermaObject()
		{
			return getPermaObject();
		}

		[HideFromJava]
		ISelector IContext.getSelector()
		{
			return getSelector();
		}

		[HideFromJava]
		IQvCharacteristic IQvCharacteristicMember.getQvCharacteristic()
		{
			return __nbcc8c9f5bdb5fecc3b1bae69();
		}

		[HideFromJava]
		IQvCharacteristic IQvCharacteristicMember.getCharacteristic()
		{
			// Narrows the hierarchy's characteristic to IQvCharacteristic. This is the same object
			// getQvCharacteristic returns.
			return (IQvCharacteristic) getCharacteristic();
		}

		[HideFromJava]
		IQueryView IQvContext.getQueryView()
		{
			return __n40fb72fefdee8020586f395e();
		}

		[HideFromJava]
		IQueryView IQvContext.getSelector()
		{
			// IQvContext declares getSelector as returning the query view. The cast therefore
			// requires the hierarchy's selector to be an IQueryView.
			return (IQueryView) getSelector();
		}
	}
}
