/*
 * Models one node type of a hierarchy as an attribute container whose members are hierarchy nodes.
 * Callers obtain an instance through createNodeType, which builds the object via the session's
 * object factory and then calls setupNodeType; the hierarchy and providerNodeType fields stay
 * unset until that setup runs, and most methods dereference them. Member lookups go to the
 * hierarchy's characteristic first, so nodes already known there are reused. The type also keeps a
 * visibility flag that raises state-change events, resolves node identifiers by name, and filters
 * events coming from requested-object sources.
 */
using java;
using dramevel.ip.bi.bics.dataaccess.consumer.impl.@base;
using dramevel.ip.bi.bics.dataaccess.consumer.impl.selector;
using dramevel.ip.bi.bics.dataaccess.consumer.km.metadata;
using dramevel.ip.bi.bics.dataaccess.consumer.metadata;
using dramevel.ip.bi.bics.dataaccess.consumer.selector;
using dramevel.ip.bi.bics.dataaccess.consumer.selector.hierarchy;
using dramevel.ip.bi.bics.dataaccess.provider.selector;
using dramevel.ip.bi.bics.dataaccess.provider.selector.optional;
using dramevel.ip.bi.bics.dataaccess.provider.selector.optional.hierarchy;
using dramevel.ip.bi.bics.dataaccess.@base;
using dramevel.ip.bi.bics.dataaccess.@base.constants;
using dramevel.ip.bi.bics.dataaccess.@base.impl;
using dramevel.ip.bi.@base.application.@base;
using dramevel.ip.bi.@base.@event;
using dramevel.ip.bi.@base.service.objectfactory;
using dramevel.ip.bi.@base.service.session;
using dramevel.ip.bi.@base.service.xml;
using EventTypes = dramevel.ip.bi.bics.dataaccess.@base.constants.EventTypes;

namespace dramevel.ip.bi.bics.dataaccess.consumer.impl.selector.hierarchy
{

	public class NodeType : AttributeContainer, INodeTypeBase, IInfoObjectBase
	{
		private bool visible;

		protected internal IHierarchyBase hierarchy;

		protected internal IProviderNodeType providerNodeType;

		/// <summary>
		/// Asks the hierarchy's characteristic for an existing member before falling back to this
		/// container's own lookup; the fallback result is cast to ICharacteristicMember, so a
		/// member of another type would throw an InvalidCastException.
		/// </summary>
		public override IInfoObjectMember getMember(IProviderInfoObjectMember providerMember)
		{
			ICharacteristicMember result = hierarchy.getCharacteristicBase().lookupMember(providerMember);
			if (result == null)
			{
				result = (ICharacteristicMember)base.getMember(providerMember);
			}
			return result;
		}

		/// <summary>
		/// Explicit interface form that only narrows the return type of the public getMember.
		/// </summary>
		dramevel.ip.bi.bics.dataaccess.consumer.selector.ICharacteristicMember dramevel.ip.bi.bics.dataaccess.consumer.impl.selector.hierarchy.INodeTypeBase.getMember(IProviderInfoObjectMember providerMember)
		{
			return (dramevel.ip.bi.bics.dataaccess.consumer.selector.ICharacteristicMember) getMember(providerMember);
		}

		public static INodeTypeBase createNodeType(Hierarchy hierarchy, IProviderNodeType providerNodeType)
		{
			ISessionAnchor sessionAnchor = hierarchy.getSessionAnchor();
			INodeTypeBase nodeType = (INodeTypeBase)ObjectFactoryService.getInstance().instantiateObject(sessionAnchor, ikvm.runtime.Util.getClassFromType(typeof(NodeType)));
			nodeType.setupNodeType(hierarchy, providerNodeType);
			return nodeType;
		}

		/// <summary>
		/// Node types start visible until setVisible(false) is called.
		/// </summary>
		public NodeType() : base()
		{
			visible = true;
		}

		public void setupNodeType(IHierarchyBase hierarchy, IProviderNodeType providerNodeType)
		{
			// Registers the provider node type with the hierarchy's selector; hierarchy must be
			// non-null because its selector is read here.
			setupAttributeContainer(providerNodeType, hierarchy.getSelectorBase());
			this.hierarchy = hierarchy;
			this.providerNodeType = providerNodeType;
		}

		public override IInfoObjectMember createMember(IProviderInfoObjectMember providerMember)
		{
			IInfoObjectMember result;
			// Structure members become StructureNode and every other member becomes Node; both
			// paths cast to IProviderNode, so a provider member that is not a node throws an
			// InvalidCastException.
			if (providerMember is IProviderStructureMember)
			{
				result = new StructureNode(hierarchy, (IProviderNode)providerMember);
			}
			else
			{
				result = new Node(hierarchy, (IProviderNode)providerMember);
			}
			return result;
		}

		public override IInfoObjectMember createLiteralMember(IProviderLiteralMember providerLiteralMember)
		{
			// This node type supports no literal members; the two exit factories below are
			// unsupported in the same way.
			throw new java.lang.UnsupportedOperationException();
		}

		public override IInfoObjectMember createMembersExit(IProviderMembersExit providerExit)
		{
			throw new java.lang.UnsupportedOperationException();
		}

		public override IInfoObjectMember createSingleMemberExit(IProviderSingleMemberExit providerExit)
		{
			throw new java.lang.UnsupportedOperationException();
		}

		public virtual IHierarchy getHierarchy()
		{
			IHierarchyBase hierarchyBase = hierarchy;
			IHierarchy result = hierarchyBase;
			return result;
		}

		public virtual bool isTechnicalNodeType()
		{
			return providerNodeType.isTechnicalNodeType();
		}

		public override void clearMemberCache()
		{
			base.clearMemberCache();
		}

		public virtual bool isVisible()
		{
			bool result = visible;
			return result;
		}

		public virtual void setVisible(bool visible)
		{
			int show = visible ? 1 : 0;
			int current = this.visible ? 1 : 0;
			// The event fires only on a real change: calling setVisible(true) on a visible node
			// type leaves state untouched and raises nothing.
			if (show != current)
			{
				this.visible = (show != 0);
				raiseEvent(EventTypes.STATE_CHANGED);
			}
		}

		public override void writeStateIntoDom(IDomWriter domWriter, long mode)
		{
			IStateDomSerializer stateDomSerializer = (IStateDomSerializer)IStateDomSerializer.FACTORY.instantiateObject(getSessionAnchor());
			stateDomSerializer.serializeNodeType(this, domWriter, mode);
		}

		public override IInfoObjectMember getMemberByIdentifier(MemberType memberType, string[] components)
		{
			IInfoObjectMember result = base.getMemberByIdentifier(memberType, components);
			// Fallback for unresolved node identifiers. With four components, index 2 must equal
			// this node type's name and index 3 is the member name, for example {a, b, TYPE, N1}
			// resolves N1 when the name is TYPE. A four-part identifier whose name does not match
			// is not tried in the three-part form.
			if (result == null && memberType.isNode() && components.Length == 4L)
			{
				if (java.lang.String.instancehelper_equals(getName(), components[2L]))
				{
					result = getMember(components[3L]);
				}
			}
			else
			{
				// Three-part form: index 1 holds the node type name and index 2 the member name.
				if (result == null && memberType.isNode() && components.Length == 3L && java.lang.String.instancehelper_equals(getName(), components[1L]))
				{
					result = getMember(components[2L]);
				}
			}
			return result;
		}

		public virtual int getId()
		{
			int result;
			// Provider node types that do not implement IObjectExt report -1.
			if (providerNodeType is IObjectExt)
			{
				IObjectExt objectExt = (IObjectExt)providerNodeType;
				result = objectExt.getId();
			}
			else
			{
				result = -1;
			}
			return result;
		}

		public override string ToString()
		{
			return StateDomConverterServices.getString((IStateDomWriter)this, "NODE_TYPE", 5L);
		}

		public override bool isStructure()
		{
			return false;
		}

		public override void onEvent(IEvent @event)
		{
			// Events from RequestedObjects are handled only when isResultSetChanging returns true
			// and are dropped otherwise. Events from any other source always reach the base
			// handler.
			if (@event.getSource() is RequestedObjects)
			{
				RequestedObjects requestedObjects = (RequestedObjects)@event.getSource();
				bool stable = requestedObjects.isResultSetChanging();
				if (!stable)
				{
					return;
				}
			}
			base.onEvent(@event);
		}

		IInfoObjectMember IInfoObjectBase.getMember(IProviderInfoObjectMember providerMember)
		{
			return getMember(providerMember);
		}
	}
}
