/*
 * Wraps a provider-side hierarchy as the query-view hierarchy of one characteristic. On top of the
 * inherited hierarchy logic it adds result-set sorting and node types that are built on first use,
 * result-set selection modes, break-hierarchy and cached-level queries. Instances come from
 * createQvHierarchy, which gets an object from the object factory and then calls setupQvHierarchy.
 * That setup must run before the other members, because the selector, the query view and the
 * optional provider capabilities all come from the characteristic and provider set there. Most
 * setters act only when the value differs and then raise STATE_CHANGED only when the
 * characteristic sits on a drill axis. Optional provider features are found by testing the
 * provider hierarchy against capability interfaces, with a fallback or
 * UnsupportedOperationException when a capability is absent.
 */
using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using java;
using ikvm.runtime;
using com;
using IKVM.Attributes;
using dramevel.ip.bi.@base.application.service;
using dramevel.ip.bi.@base.@event;
using dramevel.ip.bi.@base.service.objectfactory;
using dramevel.ip.bi.@base.service.session;
using dramevel.ip.bi.bics.dataaccess.consumer.metadata;
using dramevel.ip.bi.bics.dataaccess.consumer.queryview.hierarchy;
using dramevel.ip.bi.bics.dataaccess.consumer.selector;
using dramevel.ip.bi.bics.dataaccess.consumer.selector.hierarchy;
using dramevel.ip.bi.bics.dataaccess.provider.queryview.optional;
using dramevel.ip.bi.bics.dataaccess.provider.queryview.optional.hierarchy;
using dramevel.ip.bi.bics.dataaccess.provider.queryview;
using dramevel.ip.bi.bics.dataaccess.provider.selector.optional.hierarchy;
using dramevel.ip.bi.bics.dataaccess.provider.selector;
using dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview;
using dramevel.ip.bi.bics.dataaccess.consumer.impl.selector.hierarchy;
using dramevel.ip.bi.bics.dataaccess.consumer.impl.selector;
using dramevel.ip.bi.@base.application.@base;
using dramevel.ip.bi.@base.application.@base.impl;
using dramevel.ip.bi.bics.dataaccess.@base.constants;
using dramevel.ip.bi.bics.dataaccess.consumer.queryview;
using dramevel.ip.bi.bics.exceptions;
using java.lang;
using ResultSetSelectionMode = dramevel.ip.bi.bics.dataaccess.@base.constants.Hierarchy.ResultSetSelectionMode;
using EventTypes = dramevel.ip.bi.bics.dataaccess.@base.constants.EventTypes;

namespace dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.hierarchy
{
	/// <summary>
	/// Query-view form of the selector hierarchy; the long interface list lets one instance serve
	/// the public, internal and base-level views of hierarchy, context, member accessor, attribute
	/// container and event listener.
	/// </summary>
	[Implements(new string[] { "dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.hierarchy.IQvHierarchyInternal" })]
	public class QvHierarchy : dramevel.ip.bi.bics.dataaccess.consumer.impl.selector.hierarchy.Hierarchy, IQvHierarchyInternal, dramevel.ip.bi.bics.dataaccess.consumer.queryview.hierarchy.IQvHierarchy, dramevel.ip.bi.bics.dataaccess.consumer.selector.hierarchy.IHierarchy, dramevel.ip.bi.@base.@event.IEventSource, dramevel.ip.bi.bics.dataaccess.consumer.metadata.IMdHierarchy, dramevel.ip.bi.@base.application.@base.IObject, dramevel.ip.bi.bics.dataaccess.consumer.selector.IAttributeContainer, dramevel.ip.bi.bics.dataaccess.consumer.metadata.IMdAttributeContainer, dramevel.ip.bi.bics.dataaccess.consumer.selector.IContext, dramevel.ip.bi.bics.dataaccess.consumer.selector.IInfoObjectMemberAccessor, dramevel.ip.bi.bics.dataaccess.@base.ICustomParameterContainer, dramevel.ip.bi.@base.service.session.ISessionBoundObject, dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQvAttributeContainer, dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQvContext, dramevel.ip.bi.bics.dataaccess.consumer.impl.selector.hierarchy.IHierarchyBase, dramevel.ip.bi.bics.dataaccess.consumer.impl.selector.IContextBase, dramevel.ip.bi.@base.@event.IEventListener, IObjectProviderAccess, dramevel.ip.bi.bics.dataaccess.consumer.impl.selector.IInfoObjectMemberAccessorBase, dramevel.ip.bi.bics.dataaccess.@base.ICustomParameterContainerBase, IQvContextInternal, IQvAttributeContainerInternal, dramevel.ip.bi.bics.dataaccess.consumer.impl.selector.IAttributeContainerBase, dramevel.ip.bi.@base.application.@base.impl.IDestructible
	{
		// Fallback list holding only SELECTED_NODES, built and locked in the static constructor
		// and returned whenever the provider offers no selection modes.
		[Signature("Lcom/sap/ip/bi/base/application/base/IUnmodifiableList<Lcom/sap/ip/bi/bics/dataaccess/base/constants/Hierarchy$ResultSetSelectionMode;>;")]
		private static IUnmodifiableList RESULT_SET_SELECTION_MODE_ONLY_NODES;

		// Null until the first call to getResultSetSorting, which creates it and then reuses it.
		private IQvHierarchySortingInternal hierarchySorting;

		// Local break-hierarchy flag, set even when the provider lacks break-hierarchy support;
		// the setters refuse to turn it on while node condensation is on, and the reverse.
		private bool breakHierarchyForResultSetAccess;

		// Query-view characteristic given to setupQvHierarchy; the source of the query view
		// returned by getQueryView, getQueryViewBase, getSelector and getSelectorBase.
		private IQvCharacteristicInternal qvCharacteristic;

		// Provider hierarchy cast to its selection-mode capability, or null when it lacks that
		// capability; getResultSetSelectionModes also clears it when the provider reports no
		// modes, after which the fallback list and SELECTED_NODES apply.
		private IProviderQvResultSetSelectionModeSupport providerResultSetSelectionModeSupport;

		// Node types wrapped for the query view, built once by getNodeTypesExt and then locked.
		[Signature("Lcom/sap/ip/bi/base/application/base/IModifiableListBase<Lcom/sap/ip/bi/bics/dataaccess/consumer/impl/queryview/hierarchy/IQvNodeTypeInternal;>;")]
		private IModifiableListBase nodeTypesQueryView;

		// getAttributesForPresentationType hands out this null result for every presentation type
		// other than member access and selection.
		public virtual IModifiableList getResultSetAttributes()
		{
			return null;
		}

		[LineNumberTable(new byte[] { 120, 107, 127, 14, 177 })]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual IQvHierarchySortingInternal getResultSetSorting()
		{
			// The sorting is built from the provider's result-set sorting, and this hierarchy is
			// registered as its STATE_CHANGED listener only here, so the listener is attached
			// once, when the sorting is first created.
			if (hierarchySorting == null)
			{
				hierarchySorting = QvHierarchySorting.createQvHierarchySorting(this, (IQvCharacteristicInternal) getCharacteristic(), PresentationType.RESULT_SET, ((IProviderQvHierarchy)(object)getProviderHierarchy()).getResultSetSorting(), (IQueryViewInternal) getSelector());
				hierarchySorting.registerEventListener(EventTypes.STATE_CHANGED, this);
			}
			return hierarchySorting;
		}

		[LineNumberTable(165)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual IQvHierarchySortingInternal getResultSetSortingBase()
		{
			return getResultSetSorting();
		}

		[LineNumberTable(439)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override ICharacteristicBase getCharacteristic()
		{
			// Narrows the inherited characteristic to the query-view interface; the cast throws at
			// run time if setup was given a characteristic of another kind.
			return (IQvCharacteristicInternal)(object)base.getCharacteristic();
		}

		[LineNumberTable(489)]
		public virtual bool supportsHasCachedLevels()
		{
			// A capability test only; hasCachedLevels checks it before casting the provider.
			return providerHierarchy is IProviderQvHasCachedLevelsSupport;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(434)]
		public override ICharacteristicBase getCharacteristicBase()
		{
			// Goes through the inherited getCharacteristic, so this accessor and getCharacteristic
			// yield the same object.
			return (IQvCharacteristicInternal)(object)base.getCharacteristic();
		}

		dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.IQvCharacteristicInternal dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.hierarchy.IQvHierarchyInternal.getCharacteristicBase()
		{
			// Meets the internal interface's narrower return type by casting the public result.
			return (dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.IQvCharacteristicInternal) getCharacteristicBase();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(114)]
		public virtual IQueryViewInternal getQueryView()
		{
			return qvCharacteristic.getQueryViewBase();
		}

		[LineNumberTable(429)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override IInfoObjectMember getMember(string name, Presentation presentation)
		{
			// Narrows the inherited lookup to a query-view member; a null result passes the cast
			// unchanged.
			return (IQvCharacteristicMember)(object)base.getMember(name, presentation);
		}

		dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQvCharacteristicMember dramevel.ip.bi.bics.dataaccess.consumer.queryview.hierarchy.IQvHierarchy.getMember(string name, Presentation presentation)
		{
			return (dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQvCharacteristicMember) getMember(name, presentation);
		}

		[LineNumberTable(453)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override INode getParent(ICharacteristicMember member)
		{
			// Same narrowing for the parent node; a member without a parent gives null through the
			// cast.
			return (IQvNode)(object)base.getParent(member);
		}

		dramevel.ip.bi.bics.dataaccess.consumer.queryview.hierarchy.IQvNode dramevel.ip.bi.bics.dataaccess.consumer.queryview.hierarchy.IQvHierarchy.getParent(ICharacteristicMember member)
		{
			return (dramevel.ip.bi.bics.dataaccess.consumer.queryview.hierarchy.IQvNode) getParent(member);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		[Modifiers(IKVM.Attributes.Modifiers.Public | IKVM.Attributes.Modifiers.Synthetic | IKVM.Attributes.Modifiers.Bridge)]
		[LineNumberTable(1)]
		[NameSig("getNodeType", "(Ljava.lang.String;)Ldramevel.ip.bi.bics.dataaccess.consumer.selector.hierarchy.INodeType;")]
		public virtual INodeType __n874e40f1dde533ea75099b91(string name)
		{
			return getNodeType(name);
		}

		[LineNumberTable(new byte[] { 161, 52, 103 })]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override INodeTypeBase getNodeType(string name)
		{
			// Builds the node-type list if needed, so a lookup by name works before anyone has
			// called getNodeTypesExt.
			getNodeTypesExt();
			// The name lookup is left to the list's get(string); the result is cast to the
			// internal node-type interface.
			return (IQvNodeTypeInternal)((IUnmodifiableList)nodeTypesQueryView).get(name);
		}

		[LineNumberTable(new byte[] { 160, 248, 130, 107, 140, 134, 210, 102, 166 })]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual ResultSetSelectionMode getResultSetSelectionMode()
		{
			ResultSetSelectionMode mode;
			mode = null;
			// Trace: if the provider supports modes but reports none as selected, the first
			// supported mode is used; if the provider lacks support, the result is SELECTED_NODES.
			if (providerResultSetSelectionModeSupport != null)
			{
				mode = providerResultSetSelectionModeSupport.getResultSetSelectionMode();
				if (mode == null)
				{
					// getResultSetSelectionModes may null the support field and return the
					// fallback list here, in which case this picks SELECTED_NODES.
					mode = (ResultSetSelectionMode)getResultSetSelectionModes().get(0);
				}
			}
			if (mode == null)
			{
				mode = ResultSetSelectionMode.SELECTED_NODES;
			}
			return mode;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[Signature("()Lcom/sap/ip/bi/base/application/base/IUnmodifiableList<Lcom/sap/ip/bi/bics/dataaccess/base/constants/Hierarchy$ResultSetSelectionMode;>;")]
		[LineNumberTable(new byte[] { 161, 15, 130, 107, 172, 145, 103, 166 })]
		public virtual IUnmodifiableList getResultSetSelectionModes()
		{
			IUnmodifiableList modes;
			modes = null;
			if (providerResultSetSelectionModeSupport != null)
			{
				modes = providerResultSetSelectionModeSupport.getResultSetSelectionModes();
			}
			// A missing or empty list drops the capability for later calls, so afterwards
			// getResultSetSelectionMode answers SELECTED_NODES without asking the provider.
			if (modes == null || modes.size() == 0)
			{
				providerResultSetSelectionModeSupport = null;
				return RESULT_SET_SELECTION_MODE_ONLY_NODES;
			}
			return modes;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[] { 161, 89, 107, 140, 102, 114, 101, 119, 199, 101, 108, 104, 237, 61, 232, 71, 108, 172, 177 })]
		[Signature("()Lcom/sap/ip/bi/base/application/base/IUnmodifiableList<+Lcom/sap/ip/bi/bics/dataaccess/consumer/impl/queryview/hierarchy/IQvNodeTypeInternal;>;")]
		public override IUnmodifiableList getNodeTypesExt()
		{
			// Built once: each provider node type is wrapped through createNodeType in provider
			// order; a provider that returns null gives an empty list.
			if (nodeTypesQueryView == null)
			{
				java.util.List providerNodeTypes = providerHierarchy.getNodeTypes();
				if (providerNodeTypes == null)
				{
					nodeTypesQueryView = ModifiableList.createModifiableList(((InfoObjectMemberAccessor)this).getSessionAnchor(), 0);
				}
				else
				{
					nodeTypesQueryView = ModifiableList.createModifiableList(((InfoObjectMemberAccessor)this).getSessionAnchor(), providerNodeTypes.size());
					java.util.Iterator iterator = providerNodeTypes.iterator();
					while (iterator.hasNext())
					{
						IProviderNodeType providerNodeType = (IProviderNodeType)iterator.next();
						IQvNodeTypeInternal nodeType = (IQvNodeTypeInternal) createNodeType(providerNodeType);
						((IModifiableList)nodeTypesQueryView).add(nodeType);
					}
				}
				((IUnmodifiableList)nodeTypesQueryView).registerListObjectStateChangedListener(this);
				// The list is locked only after all node types are added and this hierarchy is
				// registered as its state listener; the selector then prepares the finished list
				// for exits.
				nodeTypesQueryView.setLocked(true);
				getSelector().prepareInfoObjectsForExits(nodeTypesQueryView);
			}
			return nodeTypesQueryView;
		}

		[LineNumberTable(133)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal override INodeTypeBase createNodeType(
			IProviderNodeType providerNodeType)
		{
			// Override used by getNodeTypesExt, so the node types are the query-view kind bound to
			// this hierarchy.
			return QvNodeType.createQvNodeType(this, providerNodeType);
		}

		[LineNumberTable(new byte[] { 160, 87, 246, 69, 101, 108, 139, 102, 101, 135, 103, 137, 146, 102, 229, 58, 232, 56, 232, 83 })]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual void resetDrillOperations()
		{
			// Removes from the query view's drill operations every operation with no drill path
			// and every operation whose path touches this hierarchy's characteristic;
			// iterator.remove lets the list shrink while it is walked.
			java.util.Iterator iterator = ((java.util.List)((IQvCharacteristicInternal) getCharacteristic()).getSelector().getDrillOperations()).iterator();
			while (iterator.hasNext())
			{
				IQvDrillOperation drillOperation = (IQvDrillOperation)iterator.next();
				if (drillOperation.getDrillPathCount() == 0)
				{
					iterator.remove();
				}
				else
				{
					int drillPathCount = drillOperation.getDrillPathCount();
					for (int drillPathIndex = 0; drillPathIndex < drillPathCount; drillPathIndex++)
					{
						IQvDrillPathElement drillPathElement = drillOperation.getDrillPathElement(drillPathIndex);
						// Reference comparison, so only the same characteristic object matches;
						// break stops after the first match, because a second remove on the same
						// iterator step is not allowed.
						if ((object)drillPathElement.getCharacteristic() == (object)getCharacteristic())
						{
							iterator.remove();
							break;
						}
					}
				}
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[] { 159, 84, 99, 108, 103, 140, 118, 203, 124, 171 })]
		public override void setActive(bool state)
		{
			// Does nothing when the state is unchanged, so no event fires and no drill check runs.
			if (isActive() != state)
			{
				base.setActive(state);
				IQvAxisInternal axis;
				axis = ((IQvCharacteristicInternal) getCharacteristic()).getAxis();
				if (axis != null && axis.getAxisName().isDrillAxis())
				{
					raiseEvent(EventTypes.STATE_CHANGED);
				}
				// On deactivation on a drill axis, the query view re-checks its drill operations
				// against the characteristics' settings.
				if (!state && axis != null && axis.getAxisName().isDrillAxis())
				{
					axis.getQueryViewBase().verifyDrillOperationsAgainstCharacteristicsSettings();
				}
			}
		}

		[LineNumberTable(new byte[] { 160, 140, 108, 103, 140, 118, 171 })]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override void setNodeAlignment(Alignment alignment)
		{
			if (getNodeAlignment() != alignment)
			{
				base.setNodeAlignment(alignment);
				IQvAxis axis;
				axis = ((IQvCharacteristic)getCharacteristic()).getAxis();
				if (axis != null && axis.getAxisName().isDrillAxis())
				{
					raiseEvent(EventTypes.STATE_CHANGED);
				}
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[] { 159, 75, 163, 114, 107, 213, 108, 103, 140, 118, 171 })]
		public override void setNodeCondensation(bool condense)
		{
			// Turning condensation on is refused while the hierarchy is broken for result-set
			// access; turning it off is not blocked by this check.
			if (getNodeCondensation() != condense && condense && hasBreakHierarchyForResultSetAccess())
			{
				BicsProgrammErrorException.fly();
				throw new BicsProgrammErrorException("Node condensation is not possible while hierarchy is broken.");
			}
			if (getNodeCondensation() != condense)
			{
				base.setNodeCondensation(condense);
				IQvAxis axis = ((IQvCharacteristic)getCharacteristic()).getAxis();
				if (axis != null && axis.getAxisName().isDrillAxis())
				{
					raiseEvent(EventTypes.STATE_CHANGED);
				}
			}
		}

		[LineNumberTable(new byte[] { 160, 179, 108, 103, 140, 118, 171 })]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override void setMemberOfPostedNodeVisibility(Visibility visibility)
		{
			if (getMemberOfPostedNodeVisibility() != visibility)
			{
				base.setMemberOfPostedNodeVisibility(visibility);
				IQvAxis axis;
				axis = ((IQvCharacteristic)getCharacteristic()).getAxis();
				if (axis != null && axis.getAxisName().isDrillAxis())
				{
					raiseEvent(EventTypes.STATE_CHANGED);
				}
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[] { 160, 69, 108, 103, 140, 118, 203, 102 })]
		public override void setInitialDrillLevel(int level)
		{
			// The event fires only on a real level change on a drill axis.
			if (level != getInitialDrillLevel())
			{
				base.setInitialDrillLevel(level);
				IQvAxis axis = ((IQvCharacteristic)getCharacteristic()).getAxis();
				if (axis != null && axis.getAxisName().isDrillAxis())
				{
					raiseEvent(EventTypes.STATE_CHANGED);
				}
			}
			// Runs even when the level is unchanged, so drill operations on this characteristic
			// are dropped on every call.
			resetDrillOperations();
		}

		[LineNumberTable(new byte[] { 161, 35, 113, 171, 108, 108, 107, 140, 118, 171 })]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual void setResultSetSelectionMode(ResultSetSelectionMode mode)
		{
			// Modes outside getResultSetSelectionModes are rejected; with no provider support only
			// SELECTED_NODES passes, and because it equals the current mode nothing more happens.
			if (!getResultSetSelectionModes().contains(mode))
			{
				throw new UnsupportedOperationException();
			}
			if (mode != getResultSetSelectionMode())
			{
				providerResultSetSelectionModeSupport.setResultSetSelectionMode(mode);
				// STATE_CHANGED is raised here whatever the axis, and a second time when the
				// characteristic is on a drill axis.
				raiseEvent(EventTypes.STATE_CHANGED);
				IQvAxis axis = ((IQvCharacteristic)getCharacteristic()).getAxis();
				if (axis != null && axis.getAxisName().isDrillAxis())
				{
					raiseEvent(EventTypes.STATE_CHANGED);
				}
			}
		}

		[LineNumberTable(new byte[] { 160, 232, 112, 145, 102, 205 })]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual IQvCharacteristicMember getDefaultMemberForResultSetAccess()
		{
			// Returns null when the provider lacks default-member support or reports no default
			// member; otherwise the provider member is mapped to its query-view member.
			if (providerHierarchy is IProviderQvDefaultMemberSupport)
			{
				IProviderQvCharacteristicMember defaultMember = ((IProviderQvDefaultMemberSupport)(object)providerHierarchy).getDefaultMemberForResultSetAccess();
				if (defaultMember != null)
				{
					return (IQvCharacteristicMember)(object)getMember((IProviderInfoObjectMember)defaultMember);
				}
			}
			return null;
		}

		public virtual bool hasBreakHierarchyForResultSetAccess()
		{
			return breakHierarchyForResultSetAccess;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[] { 159, 65, 131, 114, 107, 213, 108, 167, 112, 177, 107, 140, 118, 171 })]
		public virtual void setBreakHierarchyForResultSetAccess(
			bool breakHierarchy)
		{
			// Mirror of the rule in setNodeCondensation: breaking the hierarchy is refused while
			// node condensation is on.
			if (breakHierarchy != breakHierarchyForResultSetAccess && breakHierarchy && getNodeCondensation())
			{
				BicsProgrammErrorException.fly();
				throw new BicsProgrammErrorException("Break hierarchy is not possible while node condensation is set.");
			}
			if (breakHierarchy != breakHierarchyForResultSetAccess)
			{
				breakHierarchyForResultSetAccess = breakHierarchy;
				// The local flag has already changed even when the provider cannot take the
				// setting.
				if (providerHierarchy is IProviderQvBreakHierarchySupport)
				{
					((IProviderQvBreakHierarchySupport)(object)providerHierarchy).setBreakHierarchyForResultSetAccess(breakHierarchy);
				}
				raiseEvent(EventTypes.STATE_CHANGED);
				IQvAxis axis = ((IQvCharacteristic)getCharacteristic()).getAxis();
				if (axis != null && axis.getAxisName().isDrillAxis())
				{
					raiseEvent(EventTypes.STATE_CHANGED);
				}
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[] { 161, 124, 107, 171 })]
		public virtual bool hasCachedLevels()
		{
			// Callers should check supportsHasCachedLevels first; without that capability this
			// throws UnsupportedOperationException.
			if (!supportsHasCachedLevels())
			{
				throw new UnsupportedOperationException();
			}
			return ((IProviderQvHasCachedLevelsSupport)(object)providerHierarchy).hasCachedLevels();
		}

		[LineNumberTable(new byte[] { 159, 127, 165, 108, 117, 112 })]
		static QvHierarchy()
		{
			// Passes no session anchor, since the list is static and shared by all instances;
			// locking it after the single add keeps it unchanged.
			RESULT_SET_SELECTION_MODE_ONLY_NODES = ModifiableList.createModifiableList((ISessionAnchor)null, 1);
			((IModifiableList)RESULT_SET_SELECTION_MODE_ONLY_NODES).add(ResultSetSelectionMode.SELECTED_NODES);
			((ModifiableList)RESULT_SET_SELECTION_MODE_ONLY_NODES).setLocked(true);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[] { 159, 187, 232, 69, 135, 231, 57 })]
		public QvHierarchy()
		{
			hierarchySorting = null;
			breakHierarchyForResultSetAccess = false;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[] { 28, 135, 123, 138 })]
		public static IQvHierarchyInternal createQvHierarchy(
			IServiceBase service,
			IQvCharacteristicInternal characteristic,
			IMdHierarchy mdHierarchy,
			IProviderHierarchy providerHierarchy)
		{
			ISessionAnchor sessionAnchor;
			sessionAnchor = service.getSessionAnchor();
			IQvHierarchyInternal hierarchy;
			// The object factory creates the instance for the caller's session, and setup follows
			// at once, so callers receive a ready hierarchy.
			hierarchy = (IQvHierarchyInternal)ObjectFactoryService.getInstance().instantiateObject(sessionAnchor, ikvm.runtime.Util.getClassFromTypeHandle(typeof(QvHierarchy).TypeHandle));
			hierarchy.setupQvHierarchy(service, characteristic, mdHierarchy, providerHierarchy);
			return hierarchy;
		}

		[LineNumberTable(new byte[] { 46, 139, 135, 112, 209 })]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual void setupQvHierarchy(
			IServiceBase service,
			IQvCharacteristicInternal characteristic,
			IMdHierarchy mdHierarchy,
			IProviderHierarchy providerHierarchy)
		{
			// The capability test below reads the inherited providerHierarchy field, not the
			// parameter, so it depends on setupHierarchy having run first.
			setupHierarchy(service, characteristic, mdHierarchy, providerHierarchy);
			qvCharacteristic = characteristic;
			if (this.providerHierarchy is IProviderQvResultSetSelectionModeSupport)
			{
				providerResultSetSelectionModeSupport = (IProviderQvResultSetSelectionModeSupport)(object)this.providerHierarchy;
			}
		}

		[LineNumberTable(124)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual IQueryViewInternal getQueryViewBase()
		{
			return qvCharacteristic.getQueryViewBase();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(109)]
		public override ISelectorBase getSelector()
		{
			// getQueryView, getQueryViewBase, getSelector and getSelectorBase all return the
			// characteristic's query view, so the selector of this hierarchy is that query view.
			return qvCharacteristic.getQueryViewBase();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(119)]
		public override ISelectorBase getSelectorBase()
		{
			return qvCharacteristic.getQueryViewBase();
		}

		dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.IQueryViewInternal dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.IQvContextInternal.getSelectorBase()
		{
			return (dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.IQueryViewInternal) getSelectorBase();
		}

		[LineNumberTable(new byte[] { 92, 107, 169, 107, 169 })]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override IModifiableList getAttributesForPresentationType(PresentationType type)
		{
			// Member-access and selection attributes come from inherited lists; every other type,
			// result set included, falls through to getResultSetAttributes, which returns null.
			if (type == PresentationType.MEMBER_ACCESS)
			{
				return getMemberAccessAttributes();
			}
			if (type == PresentationType.SELECTION)
			{
				return getSelectionAttributes();
			}
			return getResultSetAttributes();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		[Modifiers(IKVM.Attributes.Modifiers.Public | IKVM.Attributes.Modifiers.Synthetic | IKVM.Attributes.Modifiers.Bridge)]
		[LineNumberTable(1)]
		[NameSig("getCharacteristic", "()Ldramevel.ip.bi.bics.dataaccess.consumer.selector.ICharacteristic;")]
		public virtual ICharacteristic __n1d275685effbbb7fb822d93e()
		{
			return getCharacteristic();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[NameSig("getSelector", "()Ldramevel.ip.bi.bics.dataaccess.consumer.selector.ISelector;")]
		[Modifiers(IKVM.Attributes.Modifiers.Public | IKVM.Attributes.Modifiers.Synthetic | IKVM.Attributes.Modifiers.Bridge)]
		[LineNumberTable(1)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		public virtual ISelector __ndb273c5063fb5e91609ed8f4()
		{
			return getSelector();
		}

		// These explicit interface members route through the public methods above, so every view
		// of the object returns the same result.
		[HideFromJava]
		IQvHierarchySorting IQvHierarchy.getResultSetSorting()
		{
			return getResultSetSorting();
		}

		[HideFromJava]
		IQvNodeType IQvHierarchy.getNodeType(string name)
		{
			return (IQvNodeType) getNodeType(name);
		}

		[HideFromJava]
		ICharacteristic IHierarchy.getCharacteristic()
		{
			return __n1d275685effbbb7fb822d93e();
		}

		[HideFromJava]
		INode IHierarchy.getParent(ICharacteristicMember member)
		{
			return getParent(member);
		}

		[HideFromJava]
		INodeType IHierarchy.getNodeType(string name)
		{
			return __n874e40f1dde533ea75099b91(name);
		}

		[HideFromJava]
		ISelector IContext.getSelector()
		{
			return __ndb273c5063fb5e91609ed8f4();
		}

		[HideFromJava]
		IInfoObjectMember IInfoObjectMemberAccessor.getMember(string name, Presentation presentation)
		{
			return getMember(name, presentation);
		}

		[HideFromJava]
		IQueryView IQvContext.getQueryView()
		{
			return getQueryView();
		}

		[HideFromJava]
		IQueryView IQvContext.getSelector()
		{
			// Casts the selector to the public query-view interface that this context view
			// expects.
			return (IQueryView) getSelector();
		}

		[HideFromJava]
		ICharacteristicBase IHierarchyBase.getCharacteristicBase()
		{
			return getCharacteristicBase();
		}

		[HideFromJava]
		ISelectorBase IContextBase.getSelectorBase()
		{
			return getSelectorBase();
		}
	}
}
