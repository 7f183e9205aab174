/*
 * Presents one fixed hierarchy of a characteristic at design time by wrapping a provider-side
 * hierarchy object (providerObject from the base class) and turning what it returns into consumer
 * objects. Levels, node types, access-mode support, selection capabilities and sortings are each
 * built on first request and cached in fields. Member and node lookups go to the enclosing
 * characteristic for ordinary members and to the matching DtNodeType, found by name in the
 * node-type list, for hierarchy nodes. Lists are created against the session anchor of the
 * characteristic's application. The explicit interface members at the end forward to the public
 * methods through small forwarding methods.
 */
using System;
using IKVM.Attributes;
using System.ComponentModel;

namespace dramevel.ip.bi.bics.dataaccess.consumer.impl.designtime.model.hierarchy
{

	using DtCharacteristicMember = dramevel.ip.bi.bics.dataaccess.consumer.impl.designtime.model.DtCharacteristicMember;
	using DtInfoObjectMemberAccessorModeSupport = dramevel.ip.bi.bics.dataaccess.consumer.impl.designtime.model.DtInfoObjectMemberAccessorModeSupport;
	using DtSelectionCapabilities = dramevel.ip.bi.bics.dataaccess.consumer.impl.designtime.model.DtSelectionCapabilities;
	using DtSorting = dramevel.ip.bi.bics.dataaccess.consumer.impl.designtime.model.DtSorting;
	using DesignTime = dramevel.ip.bi.bics.dataaccess.consumer.designtime.DesignTime;
	using IDtCharacteristicMember = dramevel.ip.bi.bics.dataaccess.consumer.designtime.model.IDtCharacteristicMember;
	using IDtInfoObjectMember = dramevel.ip.bi.bics.dataaccess.consumer.designtime.model.IDtInfoObjectMember;
	using IDtInfoObjectMemberAccessor = dramevel.ip.bi.bics.dataaccess.consumer.designtime.model.IDtInfoObjectMemberAccessor;
	using IDtMemberAccessSorting = dramevel.ip.bi.bics.dataaccess.consumer.designtime.model.IDtMemberAccessSorting;
	using IDtSelectionCapabilities = dramevel.ip.bi.bics.dataaccess.consumer.designtime.model.IDtSelectionCapabilities;
	using IDtSorting = dramevel.ip.bi.bics.dataaccess.consumer.designtime.model.IDtSorting;
	using IDtComponent = dramevel.ip.bi.bics.dataaccess.consumer.designtime.model.selection.IDtComponent;
	using DtComponent = dramevel.ip.bi.bics.dataaccess.consumer.impl.designtime.model.selection.DtComponent;
	using IDtHierarchy = dramevel.ip.bi.bics.dataaccess.consumer.designtime.model.hierarchy.IDtHierarchy;
	using IDtHierarchyBase = dramevel.ip.bi.bics.dataaccess.consumer.designtime.model.hierarchy.IDtHierarchyBase;
	using IDtLevel = dramevel.ip.bi.bics.dataaccess.consumer.designtime.model.hierarchy.IDtLevel;
	using IDtNode = dramevel.ip.bi.bics.dataaccess.consumer.designtime.model.hierarchy.IDtNode;
	using IDtVariableHierarchy = dramevel.ip.bi.bics.dataaccess.consumer.designtime.model.hierarchy.IDtVariableHierarchy;
	using IMemberAccessMode = dramevel.ip.bi.bics.dataaccess.consumer.selector.IMemberAccessMode;
	using MemberType = dramevel.ip.bi.bics.dataaccess.@base.constants.MemberType;
	using Presentation = dramevel.ip.bi.bics.dataaccess.@base.constants.Presentation;
	using ComponentSerializer = dramevel.ip.bi.bics.dataaccess.@base.impl.ComponentSerializer;
	using IProviderDtHierarchy = dramevel.ip.bi.bics.dataaccess.provider.designtime.hierarchy.IProviderDtHierarchy;
	using IProviderDtNodeType = dramevel.ip.bi.bics.dataaccess.provider.designtime.hierarchy.IProviderDtNodeType;
	using IProviderDtSortingSupport = dramevel.ip.bi.bics.dataaccess.provider.designtime.IProviderDtSortingSupport;
	using IProviderDtCharacteristicMember = dramevel.ip.bi.bics.dataaccess.provider.designtime.IProviderDtCharacteristicMember;
	using IProviderDtInfoObjectMember = dramevel.ip.bi.bics.dataaccess.provider.designtime.IProviderDtInfoObjectMember;
	using IProviderDtInfoObjectMemberAccessor = dramevel.ip.bi.bics.dataaccess.provider.designtime.IProviderDtInfoObjectMemberAccessor;
	using IProviderDtLevel = dramevel.ip.bi.bics.dataaccess.provider.designtime.hierarchy.IProviderDtLevel;
	using IProviderDtSorting = dramevel.ip.bi.bics.dataaccess.provider.designtime.IProviderDtSorting;
	using IProviderDtNode = dramevel.ip.bi.bics.dataaccess.provider.designtime.hierarchy.IProviderDtNode;
	using IProviderDtComponent = dramevel.ip.bi.bics.dataaccess.provider.designtime.selection.IProviderDtComponent;
	using IProviderMemberAccessModeSupport = dramevel.ip.bi.bics.dataaccess.provider.selector.optional.IProviderMemberAccessModeSupport;
	using ProviderMdHierarchyCapability = dramevel.ip.bi.bics.dataaccess.provider.metadata.optional.ProviderMdHierarchyCapability;
	using DesignTimeCapability = dramevel.ip.bi.bics.dataaccess.consumer.designtime.DesignTime.DesignTimeCapability;
	using IModifiableList = dramevel.ip.bi.@base.application.@base.IModifiableList;
	using IModifiableListBase = dramevel.ip.bi.@base.application.@base.IModifiableListBase;
	using IUnmodifiableList = dramevel.ip.bi.@base.application.@base.IUnmodifiableList;

	using ArrayList = java.util.ArrayList;
	using ModifiableList = dramevel.ip.bi.@base.application.@base.impl.ModifiableList;
	using ISessionBoundObject = dramevel.ip.bi.@base.service.session.ISessionBoundObject;
	using Collections = java.util.Collections;
	using Date = java.util.Date;
	using Iterator = java.util.Iterator;
	using List = java.util.List;

	/// <summary>
	/// Fixed (non-variable) hierarchy: getFixHierarchy returns this instance and
	/// getVariableHierarchy returns null, so callers can tell the two kinds apart through the base
	/// type.
	/// </summary>
	[Implements(new string[] { "dramevel.ip.bi.bics.dataaccess.consumer.designtime.model.hierarchy.IDtHierarchy" })]
	[Signature("Lcom/sap/ip/bi/bics/dataaccess/consumer/impl/designtime/model/hierarchy/DtHierarchyBase<Lcom/sap/ip/bi/bics/dataaccess/provider/designtime/hierarchy/IProviderDtHierarchy;>;" + "Lcom/sap/ip/bi/bics/dataaccess/consumer/designtime/model/hierarchy/IDtHierarchy;")]
	public class DtHierarchy : DtHierarchyBase, IDtHierarchy
	{
		// Enclosing characteristic, set once in the constructor; it resolves non-node members and
		// supplies the application, session anchor and cube used by the other members.
		[Modifiers(Modifiers.Private | Modifiers.Final)]
		private DtCharacteristic characteristic;

		// Live list read by supports and returned as-is by getCapabilities, so anything added to
		// it later, here or by a subclass, changes what supports reports.
		[Signature("Ljava/util/List<Lcom/sap/ip/bi/bics/dataaccess/consumer/designtime/DesignTime$DesignTimeCapability;>;")]
		protected internal List capabilities;

		// Created on first use by getMemberAccessModeSupport; the four access-mode methods share
		// this one instance, so a mode set through it is what later reads return.
		private DtInfoObjectMemberAccessorModeSupport modeSupport;
		// Stays null while the provider does not implement IProviderDtSortingSupport, so
		// getRuntimeSorting checks the provider again on every call in that case.
		private DtSorting runtimeSorting;
		// Returned by getMemberAccessSorting; built on first call and null under the same provider
		// condition as runtimeSorting.
		private DtSorting sorting;
		// Wraps the provider's member-access selection capabilities; built once and then reused.
		private DtSelectionCapabilities memberAccessSelectionCapabilities;
		// Set only while getLevels builds the level list, holding the level with the highest level
		// number; null until then.
		private DtLevel maximumLevel;

		// Level wrappers, built once from the provider's level list and then cached.
		[Signature("Lcom/sap/ip/bi/base/application/base/IModifiableListBase<Lcom/sap/ip/bi/bics/dataaccess/consumer/impl/designtime/model/hierarchy/DtLevel;>;")]
		private IModifiableListBase levels;

		// Node-type wrappers in provider order, looked up by type name in the node methods below;
		// null until first built.
		[Signature("Lcom/sap/ip/bi/base/application/base/IModifiableListBase<Lcom/sap/ip/bi/bics/dataaccess/consumer/impl/designtime/model/hierarchy/DtNodeType;>;")]
		private IModifiableListBase nodeTypes;

		/// <param name="providerHierarchy"> </param>
		/// <param name="characteristic">
		///            the enclosing characteristic.
		///   </param>

		public DtHierarchy(IProviderDtHierarchy providerHierarchy, DtCharacteristic characteristic) : base(providerHierarchy)
		{
			// Must be non-null before any lookup, because nearly every method reaches the
			// application, cube or members through it.
			this.characteristic = characteristic;
			// Both sorting capabilities are always advertised, even if the provider lacks sorting
			// support, in which case the sorting getters return null.
			capabilities = new ArrayList();
			capabilities.add(DesignTime.SortingCapability.SORTING);
			capabilities.add(DesignTime.SortingCapability.RUNTIME_SORTING);
		}

		[Signature("()Lcom/sap/ip/bi/base/application/base/IUnmodifiableList<Lcom/sap/ip/bi/bics/dataaccess/consumer/impl/designtime/model/hierarchy/DtNodeType;>;")]
		public virtual IUnmodifiableList getNodeTypes()
		{
			// Built only once; later calls return the cached list even if the provider's node
			// types change.
			if (nodeTypes == null)
			{
				// The provider may return null here, meaning the hierarchy has no node types.
				List myNodeTypes = ((IProviderDtHierarchy) providerObject).getNodeTypes();
				if (myNodeTypes == null)
				{
					// An empty list for a null provider result, so the name lookups in other
					// methods get null back instead of failing.
					nodeTypes = ModifiableList.createEmptyUnmodifiableList();
				}
				else
				{
					// Capacity matches the provider's count; each wrapper receives the cube, its
					// provider node type and this hierarchy as owner.
					nodeTypes = ModifiableList.createModifiableList(((ISessionBoundObject) characteristic.getApplication()).getSessionAnchor(), myNodeTypes.size());
					Iterator it = myNodeTypes.iterator();
					while (it.hasNext())
					{
						IProviderDtNodeType myNodeType = (IProviderDtNodeType) it.next();
						DtNodeType nodeType = new DtNodeType(characteristic.getCube(), myNodeType, this);
						((IModifiableList) nodeTypes).add(nodeType);
					}
				}
			}
			// Callers receive the cached instance typed as unmodifiable.
			return nodeTypes;
		}

		// Expects components as produced by deserializing an identifier, with the member type name
		// in the first position.
		public virtual IDtInfoObjectMember getMemberByIdentifier(MemberType memberType, string[] components)
		{
			return getMemberByIdentifierInternal(memberType, components);
		}

		// Internal accessor so other classes here, such as node types and sortings, can reach the
		// enclosing characteristic.
		internal virtual DtCharacteristic getCharacteristic()
		{
			return characteristic;
		}

		/// <summary>
		/// Creates a list composed of nodes, from a list composed of provider nodes.
		/// </summary>
		/// <param name="providerNodes">
		///            the provider level members.
		/// </param>
		/// <returns> a list composed of <seealso cref="DtNode"/>. </returns>
		[Signature("(Ljava/util/List<+Lcom/sap/ip/bi/bics/dataaccess/provider/designtime/IProviderDtCharacteristicMember;>;)Lcom/sap/ip/bi/base/application/base/IUnmodifiableList<Lcom/sap/ip/bi/bics/dataaccess/consumer/impl/designtime/model/DtCharacteristicMember;>;")]
		internal virtual IUnmodifiableList getNodesFromProviderNodes(List providerNodes)
		{
			// Returns an empty unmodifiable list without touching the session anchor or node
			// types.
			if (providerNodes.size() == 0)
			{
				return ModifiableList.createEmptyUnmodifiableList();
			}
			// The result keeps provider order; nodes whose type cannot be resolved are skipped, so
			// it may be shorter than the input.
			IModifiableListBase nodes = ModifiableList.createModifiableList(((ISessionBoundObject) characteristic.getApplication()).getSessionAnchor(), providerNodes.size());
			// These two locals cache the last node type seen, so consecutive nodes of the same
			// type share one name lookup. Example: nodes of types A, A, B, A need three lookups,
			// since the cache holds only the previous type.
			IProviderDtNodeType providerDtNodeType = null;
			DtNodeType dtNodeType = null;
			Iterator myNodeIt = providerNodes.iterator();
			while (myNodeIt.hasNext())
			{
				IProviderDtCharacteristicMember myNode = (IProviderDtCharacteristicMember) myNodeIt.next();
				// Node and non-node entries can be mixed in one provider list; non-nodes are
				// resolved through the characteristic.
				if (myNode.getType().isNode())
				{
					IProviderDtNode node = ((IProviderDtNode) myNode);
					IProviderDtNodeType nodeType = node.getNodeType();
					// Reference comparison against the previous provider node type; a distinct but
					// equal object only costs one more lookup.
					if (nodeType != providerDtNodeType)
					{
						dtNodeType = (DtNodeType) getNodeTypes().get(nodeType.getName());
						providerDtNodeType = nodeType;
					}
					// A node whose type name is not in getNodeTypes is left out of the result.
					if (dtNodeType != null)
					{
						// The node type creates or returns the consumer node for this provider
						// node.
						DtNode dtNode = (DtNode) dtNodeType.getMember((IProviderDtInfoObjectMember) node);
						((IModifiableList) nodes).add(dtNode);
					}
				}
				else
				{
					((IModifiableList) nodes).add((DtCharacteristicMember) characteristic.getMember((IProviderDtInfoObjectMember) myNode));
				}
			}
			// Locked before return so callers cannot change the list.
			nodes.setLocked(true);
			return nodes;
		}

		[Signature("()Lcom/sap/ip/bi/base/application/base/IModifiableListBase<Lcom/sap/ip/bi/bics/dataaccess/consumer/impl/designtime/model/hierarchy/DtLevel;>;")]
		public virtual IModifiableListBase getLevels()
		{
			// Built on first call; getMaximumLevel depends on this loop to set maximumLevel.
			if (levels == null)
			{
				List myLevels = ((IProviderDtHierarchy) providerObject).getLevels();
				// Sized from the provider's level list, which this code assumes is non-null.
				levels = ModifiableList.createModifiableList(((ISessionBoundObject) getCharacteristic().getApplication()).getSessionAnchor(), myLevels.size());
				Iterator it = myLevels.iterator();
				while (it.hasNext())
				{
					IProviderDtLevel myLevel = (IProviderDtLevel) it.next();
					// One wrapper per provider level, in provider order.
					DtLevel level = new DtLevel(myLevel);
					((IModifiableList) levels).add(level);
					// Strict comparison keeps the first level on ties. Example: level numbers 0,
					// 2, 1 leave the level numbered 2 as maximumLevel.
					if (maximumLevel == null || maximumLevel.getLevelNumber() < level.getLevelNumber())
					{
						maximumLevel = level;
					}
				}
			}
			// Returned typed as modifiable, unlike the node-type and member lists.
			return levels;
		}

		public virtual bool hasValidityTimeSpan()
		{
			// Answered by the provider on every call; getValidFrom and getValidTo use it as their
			// guard.
			return ((IProviderDtHierarchy) providerObject).supports(ProviderMdHierarchyCapability.HAS_VALIDITY_TIME_SPAN);
		}

		// Lazily wraps the provider object, cast to the access-mode interface, so the provider
		// must implement IProviderMemberAccessModeSupport before any access-mode method is called.
		private DtInfoObjectMemberAccessorModeSupport getMemberAccessModeSupport()
		{
			if (modeSupport == null)
			{
				// Built once; all four access-mode methods go through this instance.
				modeSupport = new DtInfoObjectMemberAccessorModeSupport((IProviderMemberAccessModeSupport) providerObject);
			}
			return modeSupport;
		}

		[Signature("(Lcom/sap/ip/bi/bics/dataaccess/consumer/designtime/model/selection/IDtComponent;)" + "Lcom/sap/ip/bi/base/application/base/IUnmodifiableList<" + "Lcom/sap/ip/bi/bics/dataaccess/consumer/designtime/model/IDtInfoObjectMember;" + ">;")]
		public virtual IUnmodifiableList getMembers(IDtComponent component)
		{

			// -1 means no limit, following the maxMembers rule stated on getMembers(int).
			return getMembers(component, -1);
		}

		[Signature("(Lcom/sap/ip/bi/bics/dataaccess/consumer/designtime/model/selection/IDtComponent;I)" + "Lcom/sap/ip/bi/base/application/base/IUnmodifiableList<" + "Lcom/sap/ip/bi/bics/dataaccess/consumer/designtime/model/IDtInfoObjectMember;" + ">;")]
		public virtual IUnmodifiableList getMembers(IDtComponent component, int maxMembers)
		{
			// Filled from one of two provider calls, with or without a selection component, then
			// converted in one place.
			List providerMembers;
			if (component == null)
			{
				// A null component means an unrestricted read from the provider, limited only by
				// maxMembers.
				providerMembers = ((IProviderDtInfoObjectMemberAccessor) providerObject).getMembers(maxMembers);
			}
			else
			{

				// A selection of exactly one member of this same characteristic can be answered
				// without asking the provider.
				if (component.isSingleMemberSelection() && component.getInfoObject().Equals(characteristic))
				{

					IDtInfoObjectMember singleMember = component.getSingleMember();
					// Only plain members and server-based formulas take this path; other
					// single-member types still go to the provider.
					if (singleMember.getType() == MemberType.MEMBER || singleMember.getType() == MemberType.SERVER_BASED_FORMULA)
					{
						// A one-element list holding the selected member, created against the
						// session anchor.
						return ModifiableList.createModifiableList(((ISessionBoundObject) characteristic.getApplication()).getSessionAnchor(), (List) new ArrayList(Collections.singleton(singleMember)));
					}
				}
				// The component must be a DtComponent, since its provider object is passed on to
				// the provider.
				IProviderDtComponent providerComponent = ((DtComponent) component).getProviderObject();
				// The provider applies the component's restriction and the limit.
				providerMembers = ((IProviderDtInfoObjectMemberAccessor) providerObject).getMembers(providerComponent, maxMembers);
			}
			// Both provider paths end here to turn provider members into consumer members.
			return getMembersFromProviderMembers(providerMembers);
		}

		[Signature("(Ljava/util/List<+Lcom/sap/ip/bi/bics/dataaccess/provider/designtime/IProviderDtCharacteristicMember;>;)Lcom/sap/ip/bi/base/application/base/IUnmodifiableList<Lcom/sap/ip/bi/bics/dataaccess/consumer/designtime/model/IDtInfoObjectMember;>;")]
		private IUnmodifiableList getMembersFromProviderMembers(List members)
		{
			// One consumer member per provider member, kept in provider order.
			IModifiableListBase modifiableMembers = ModifiableList.createModifiableList(((ISessionBoundObject) characteristic.getApplication()).getSessionAnchor(), members.size());
			Iterator it = members.iterator();
			while (it.hasNext())
			{
				IProviderDtCharacteristicMember myMember = (IProviderDtCharacteristicMember) it.next();
				IProviderDtCharacteristicMember myMmber = myMember;
				// Node entries of an unknown node type come back null from getMember and are still
				// added.
				IDtInfoObjectMember member = getMember(myMmber);
				((IModifiableList) modifiableMembers).add(member);
			}
			// Returned as the unmodifiable view; the list is not locked here.
			return modifiableMembers;
		}

		// Resolves one provider member to its consumer member: ordinary members through the
		// characteristic, hierarchy nodes through their node type.
		private IDtInfoObjectMember getMember(IProviderDtCharacteristicMember member)
		{
			// Only HIERARCHY_NODE goes the node route; every other member type goes to the
			// characteristic.
			if (member.getType() != MemberType.HIERARCHY_NODE)
			{
				return characteristic.getMember((IProviderDtInfoObjectMember) member);
			}
			else
			{
				// The node type is found by the provider node type's name among the cached
				// wrappers.
				DtNodeType nodeType = (DtNodeType) getNodeTypes().get(((IProviderDtNode) member).getNodeType().getName());
				if (nodeType == null)
				{
					// No wrapper of that name means the node cannot be resolved.
					return null;
				}
				return nodeType.getMember((IProviderDtInfoObjectMember) member);
			}
		}

		// Node identifiers are resolved here; all other member types go to the characteristic with
		// the full component array.
		private IDtInfoObjectMember getMemberByIdentifierInternal(MemberType memberType, string[] components)
		{
			// Stays null for node identifiers whose component count is neither 3 nor 4.
			object member = null;
			if (memberType.isNode())
			{
				// With four components, the third and fourth are node type name and node name.
				// Example: {type, x, T, N} calls getNode(T, N).
				if (components.Length == 4)
				{
					member = getNode(components[2], components[3]);
				}
				else if (components.Length == 3)
				{
					// With three components, the second and third are used. Example: {type, T, N}
					// calls getNode(T, N).
					member = getNode(components[1], components[2]);
				}
			}
			else
			{
				// The characteristic receives the same array, type component included.
				member = characteristic.getMemberByIdentifier(memberType, components);
			}
			return (IDtInfoObjectMember) member;
		}

		// Finds the node type by name, then the node by name within it; null when the type is
		// unknown.
		internal virtual IDtNode getNode(string nodeTypeName, string nodeName)
		{
			DtNodeType nodeType = (DtNodeType) getNodeTypes().get(nodeTypeName);
			if (nodeType != null)
			{
				// The node type's own lookup decides whether the node exists.
				return (IDtNode) nodeType.getMember(nodeName);
			}
			return null;
		}

		// Member lookup by name is handed to the enclosing characteristic, not limited to this
		// hierarchy's nodes.
		public virtual IDtCharacteristicMember getMember(string name, Presentation presentation)
		{
			return (IDtCharacteristicMember) characteristic.getMember(name, presentation);
		}

		public virtual IDtCharacteristicMember getMember(string name)
		{
			return (IDtCharacteristicMember) characteristic.getMember(name);
		}

		// Built once from the provider's capabilities and reused afterwards.
		public virtual DtSelectionCapabilities getMemberAccessSelectionCapabilities()
		{
			if (memberAccessSelectionCapabilities == null)
			{
				memberAccessSelectionCapabilities = new DtSelectionCapabilities(((IProviderDtHierarchy) providerObject).getMemberAccessSelectionCapabilities());
			}
			return memberAccessSelectionCapabilities;
		}

		// Works on any first call, because getLevels sets maximumLevel as a side effect.
		public virtual DtLevel getMaximumLevel()
		{
			// The return value is ignored; only the side effect is needed. If the provider has no
			// levels, maximumLevel stays null.
			getLevels();
			return maximumLevel;
		}

		// A fixed hierarchy is its own fixed hierarchy.
		public override DtHierarchy getFixHierarchy()
		{
			return this;
		}

		// Never a variable hierarchy, matching isVariableHierarchy.
		public override DtVariableHierarchy getVariableHierarchy()
		{
			return null;
		}

		// Built from the provider's runtime sorting only when the provider supports sorting;
		// otherwise null.
		public virtual DtSorting getRuntimeSorting()
		{
			if (runtimeSorting == null && providerObject is IProviderDtSortingSupport)
			{
				IProviderDtSorting providerSorting = ((IProviderDtSortingSupport) providerObject).getRuntimeSorting();
				// Bound to the enclosing characteristic so the sorting works on its members.
				runtimeSorting = new DtSorting(getCharacteristic(), providerSorting);
			}
			return runtimeSorting;
		}

		// Read from the provider on each call, not cached.
		public virtual string getHierarchyName()
		{
			return ((IProviderDtHierarchy) providerObject).getHierarchyName();
		}

		public virtual bool isTimeDependent()
		{
			// Provider capability flag, checked on each call.
			return ((IProviderDtHierarchy) providerObject).supports(ProviderMdHierarchyCapability.IS_TIME_DEPENDENT);
		}

		// Null when the provider does not support a validity time span, so callers need no
		// separate check.
		public virtual Date getValidFrom()
		{
			// The same guard applies in getValidTo.
			if (hasValidityTimeSpan())
			{
				return ((IProviderDtHierarchy) providerObject).getValidFrom();
			}
			else
			{
				return null;
			}
		}

		// Mirrors getValidFrom for the end of the validity span.
		public virtual Date getValidTo()
		{
			if (hasValidityTimeSpan())
			{
				// Read from the provider only when the span is supported.
				return ((IProviderDtHierarchy) providerObject).getValidTo();
			}
			else
			{
				return null;
			}
		}

		// Provider capability flag for leaves that may occur more than once.
		public virtual bool supportsNoneUniqueLeaves()
		{
			return ((IProviderDtHierarchy) providerObject).supports(ProviderMdHierarchyCapability.NONE_UNIQUE_LEAVES);
		}

		// Passed through from the provider without a range check.
		public virtual int getInitialDrillLevel()
		{
			return ((IProviderDtHierarchy) providerObject).getInitialDrillLevel();
		}

		// Always true for this class, though the provider must still implement the mode-support
		// interface.
		public virtual bool supportsMemberAccessModes()
		{
			return true;
		}

		// Supplied by the shared mode-support instance.
		[Signature("()Lcom/sap/ip/bi/base/application/base/IUnmodifiableList<+" + "Lcom/sap/ip/bi/bics/dataaccess/consumer/selector/IMemberAccessMode;>;")]
		public virtual IUnmodifiableList getSupportedMemberAccessModes()
		{
			return getMemberAccessModeSupport().getSupportedMemberAccessModes();
		}

		// Supplied by the same mode-support instance.
		public virtual IMemberAccessMode getDefaultMemberAccessMode()
		{
			return getMemberAccessModeSupport().getDefaultMemberAccessMode();
		}

		// Returns the mode last set through setMemberAccessMode on the shared instance.
		public virtual IMemberAccessMode getMemberAccessMode()
		{
			return getMemberAccessModeSupport().getMemberAccessMode();
		}

		// Stored in the shared instance, so later getMemberAccessMode calls see it.
		public virtual void setMemberAccessMode(IMemberAccessMode mode)
		{
			getMemberAccessModeSupport().setMemberAccessMode(mode);
		}

		// Same lazy pattern as getRuntimeSorting, but built from the provider's design-time
		// sorting.
		public virtual IDtMemberAccessSorting getMemberAccessSorting()
		{
			if (sorting == null && providerObject is IProviderDtSortingSupport)
			{
				IProviderDtSorting providerSorting = ((IProviderDtSortingSupport) providerObject).getSorting();
				// Cached after first creation; later provider changes are not picked up.
				sorting = new DtSorting(getCharacteristic(), providerSorting);
			}
			return sorting;
		}

		// Unfiltered read with no limit: a null component and maxMembers of -1.
		[Signature("()Lcom/sap/ip/bi/base/application/base/IUnmodifiableList<+" + "Lcom/sap/ip/bi/bics/dataaccess/consumer/designtime/model/IDtInfoObjectMember;>;")]
		public virtual IUnmodifiableList getMembers()
		{
			// The cast picks the component overload, not the list-of-names one.
			return getMembers((IDtComponent) null);
		}

		// Agrees with getVariableHierarchy returning null.
		public override bool isVariableHierarchy()
		{
			return false;
		}

		// Root nodes from the provider, converted by getNodesFromProviderNodes, so unresolvable
		// nodes are dropped and the list is locked.
		[Signature("()Lcom/sap/ip/bi/base/application/base/IUnmodifiableList<" + "Lcom/sap/ip/bi/bics/dataaccess/consumer/impl/designtime/model/DtCharacteristicMember" + ">;")]
		public virtual IUnmodifiableList getRootNodes()
		{
			// convert provider nodes
			return getNodesFromProviderNodes(((IProviderDtHierarchy) providerObject).getRootNodes());
		}

		// Provider nodes down to the given drill level, converted like the root nodes.
		[Signature("(I)Lcom/sap/ip/bi/base/application/base/IUnmodifiableList<" + "Lcom/sap/ip/bi/bics/dataaccess/consumer/impl/designtime/model/DtCharacteristicMember" + ">;")]
		public virtual IUnmodifiableList getNodes(int drillLevel)
		{
			// The drill level is passed through unchecked.
			List providerNodes = ((IProviderDtHierarchy) providerObject).getNodes(drillLevel);
			return getNodesFromProviderNodes(providerNodes);
		}

		// nodeName is a serialized pair of node type name and node name.
		public virtual IDtNode getNode(string nodeName)
		{

			// Split into its components by the serializer.
			string[] identifiers = ComponentSerializer.deserialize(nodeName);

			// Any count other than two returns null.
			if (identifiers.Length == 2)
			{
				// The first part names the node type.
				DtNodeType nodeType = (DtNodeType) getNodeTypes().get(identifiers[0]);
				if (nodeType != null)
				{
					// The second part names the node within that type.
					return (IDtNode) nodeType.getMember(identifiers[1]);
				}
			}
			// Reached on a wrong component count or an unknown node type.
			return null;
		}

		/// <param name="names">
		///            a list of member unique or display names </param>
		/// <returns> a list of InfoObjects for the given names and values </returns>
		[Signature("(Ljava/util/List<Ljava/lang/String;>;)Lcom/sap/ip/bi/base/application/base/IUnmodifiableList<+Lcom/sap/ip/bi/bics/dataaccess/consumer/designtime/model/IDtCharacteristicMember;>;")]
		public virtual IUnmodifiableList getMembers(List names)
		{
			// Lookup by names is handed to the characteristic.
			return characteristic.getMembers(names);
		}

		/// <param name="maxMembers">
		///            the maximal number of members to be returned. If -1 is the
		///            parameter then an unlimited count is set. If 0 is the
		///            parameter the member list is empty. If n is positive the
		///            member list is not longer than n. </param>
		/// <returns> a list with InfoObjects </returns>
		[Signature("(I)Lcom/sap/ip/bi/base/application/base/IUnmodifiableList<+" + "Lcom/sap/ip/bi/bics/dataaccess/consumer/designtime/model/IDtCharacteristicMember;>;")]
		public virtual IUnmodifiableList getMembers(int maxMembers)
		{
			// The limit rule described above is applied by the characteristic, not by this
			// hierarchy.
			return characteristic.getMembers(maxMembers);
		}

		// Accepts a serialized identifier whose first component is the member type name.
		public virtual IDtInfoObjectMember getMemberByIdentifier(string identifier)
		{
			// Turned into the component array that is passed on below.
			string[] components = ComponentSerializer.deserialize(identifier);
			// An empty result cannot name a type.
			if (components.Length == 0)
			{
				return null;
			}
			// Unknown type names give null and end the lookup.
			MemberType type = MemberType.get(components[0]);
			if (type == null)
			{
				return null;
			}
			// The full array, type included, is passed so the index rules in
			// getMemberByIdentifierInternal apply.
			return getMemberByIdentifier(type, components);
		}

		/// <summary>
		/// Capability to ask which optional metadata and consumption functions are
		/// supported on this interface.
		/// </summary>
		/// <param name="capability">
		///            one of the constants defined in the enumeration
		///            <seealso cref="dramevel.ip.bi.bics.dataaccess.consumer.designtime.DesignTime.DesignTimeCapability"/> </param>
		/// <returns> boolean indicates if a capability is supported or not.
		///   </returns>
		public virtual bool supports(DesignTimeCapability capability)
		{
			// Checks membership in the live capabilities list.
			return capabilities.contains(capability);
		}

		[Signature("()Ljava/util/List<+Lcom/sap/ip/bi/bics/dataaccess/consumer/designtime/DesignTime$DesignTimeCapability;>;")]
		public virtual List getCapabilities()
		{
			// Returns the field itself, so changes to it affect supports.
			return capabilities;
		}

		// IKVM.NET Hidden methods

		[EditorBrowsable(EditorBrowsableState.Never), Modifiers(Modifiers.Public | Modifiers.Bridge | Modifiers.Synthetic), NameSig("getMember", "(Ljava.lang.String;Ldramevel.ip.bi.bics.dataaccess.base.constants.Presentation;)Ldramevel.ip.bi.bics.dataaccess.consumer.designtime.model.IDtInfoObjectMember;")]
		public virtual IDtInfoObjectMember __n839df2e714f61d88f0e438f7(string s, Presentation p)
		{
			// Forwards to the public getMember overload with the IDtInfoObjectMember return type.
			return getMember(s, p);
		}

		[EditorBrowsable(EditorBrowsableState.Never), Modifiers(Modifiers.Public | Modifiers.Bridge | Modifiers.Synthetic), NameSig("getMember", "(Ljava.lang.String;)Ldramevel.ip.bi.bics.dataaccess.consumer.designtime.model.IDtInfoObjectMember;")]
		public virtual IDtInfoObjectMember __n839df2e714f61d88f0e438f7(string s)
		{
			// Forwards to getMember(string).
			return getMember(s);
		}

		[EditorBrowsable(EditorBrowsableState.Never), Modifiers(Modifiers.Public | Modifiers.Bridge | Modifiers.Synthetic), NameSig("getMemberAccessSelectionCapabilities", "()Ldramevel.ip.bi.bics.dataaccess.consumer.designtime.model.IDtSelectionCapabilities;")]
		public virtual IDtSelectionCapabilities __nabc133dee23973bfe43a6e7b()
		{
			// Returns the cached selection capabilities as the interface type.
			return getMemberAccessSelectionCapabilities();
		}

		[EditorBrowsable(EditorBrowsableState.Never), Modifiers(Modifiers.Public | Modifiers.Bridge | Modifiers.Synthetic), NameSig("getMaximumLevel", "()Ldramevel.ip.bi.bics.dataaccess.consumer.designtime.model.hierarchy.IDtLevel;")]
		public virtual IDtLevel __n7fc99c68e1fb5a6fa1acd95a()
		{
			// Goes through getMaximumLevel, so the levels are built if needed.
			return getMaximumLevel();
		}

		[EditorBrowsable(EditorBrowsableState.Never), Modifiers(Modifiers.Public | Modifiers.Bridge | Modifiers.Synthetic), NameSig("getLevels", "()Ldramevel.ip.bi.base.application.base.IUnmodifiableList;")]
		public virtual IUnmodifiableList __n47ff870e0830622ac976f59e()
		{
			// Returns the cached level list as IUnmodifiableList.
			return getLevels();
		}

		[EditorBrowsable(EditorBrowsableState.Never), Modifiers(Modifiers.Public | Modifiers.Bridge | Modifiers.Synthetic), NameSig("getFixHierarchy", "()Ldramevel.ip.bi.bics.dataaccess.consumer.designtime.model.hierarchy.IDtHierarchy;")]
		public override IDtHierarchy __n2e5316021545a137a3484d17()
		{
			// Always this instance, as the interface type.
			return getFixHierarchy();
		}

		[EditorBrowsable(EditorBrowsableState.Never), Modifiers(Modifiers.Public | Modifiers.Bridge | Modifiers.Synthetic), NameSig("getVariableHierarchy", "()Ldramevel.ip.bi.bics.dataaccess.consumer.designtime.model.hierarchy.IDtVariableHierarchy;")]
		public override IDtVariableHierarchy __nae267f90cb37127dba11d3ad()
		{
			// Always null, as the interface type.
			return getVariableHierarchy();
		}

		[EditorBrowsable(EditorBrowsableState.Never), Modifiers(Modifiers.Public | Modifiers.Bridge | Modifiers.Synthetic), NameSig("getRuntimeSorting", "()Ldramevel.ip.bi.bics.dataaccess.consumer.designtime.model.IDtSorting;")]
		public virtual IDtSorting __n3cdaba231a12853af5d89bf3()
		{
			// May be null when the provider lacks sorting support.
			return getRuntimeSorting();
		}

		// IKVM.NET Method-Overriding Stubs

		[HideFromJava]
		IDtLevel IDtHierarchy.getMaximumLevel()
		{
			// Interface calls land here and forward down to getMaximumLevel.
			return __n7fc99c68e1fb5a6fa1acd95a();
		}

		[HideFromJava]
		IUnmodifiableList IDtHierarchy.getLevels()
		{
			// Routes to getLevels through the forwarding method.
			return __n47ff870e0830622ac976f59e();
		}

		[HideFromJava]
		IDtInfoObjectMember IDtInfoObjectMemberAccessor.getMember(string a)
		{
			// Routes to getMember(string).
			return __n839df2e714f61d88f0e438f7(a);
		}

		[HideFromJava]
		IDtInfoObjectMember IDtInfoObjectMemberAccessor.getMember(string a, Presentation b)
		{
			// Routes to getMember(string, Presentation).
			return __n839df2e714f61d88f0e438f7(a, b);
		}

		[HideFromJava]
		IDtSorting IDtInfoObjectMemberAccessor.getRuntimeSorting()
		{
			// Routes to getRuntimeSorting.
			return __n3cdaba231a12853af5d89bf3();
		}

		[HideFromJava]
		IDtSelectionCapabilities IDtInfoObjectMemberAccessor.getMemberAccessSelectionCapabilities()
		{
			// Routes to getMemberAccessSelectionCapabilities.
			return __nabc133dee23973bfe43a6e7b();
		}

		[HideFromJava]
		IDtVariableHierarchy IDtHierarchyBase.getVariableHierarchy()
		{
			// Routes to getVariableHierarchy, which always gives null.
			return __nae267f90cb37127dba11d3ad();
		}

		[HideFromJava]
		IDtHierarchy IDtHierarchyBase.getFixHierarchy()
		{
			// Routes to getFixHierarchy, which always gives this instance.
			return __n2e5316021545a137a3484d17();
		}
	}

}
