/*
 * An abstract base that lets an info object read its members through a provider object supplied to
 * setupInfoObjectMemberAccessor. The provider is tested for two optional capabilities: member
 * access support and member access mode support. Methods that need a missing capability throw
 * UnsupportedOperationException. Reads unwrap consumer components and selections to provider
 * objects through IObjectProviderAccess, ask the provider for provider members, and convert them
 * with the abstract getMember. Most read paths then run prepareMembersForMemberAccess and
 * sortMembers. The sorting, selection capabilities, comparator and mode list are built on first
 * use and cached in fields, so setup must run before any other call.
 */
using System;
using java;
using java.util;


namespace dramevel.ip.bi.bics.dataaccess.consumer.impl.selector{
	
	using dramevel.ip.bi.bics.dataaccess.@base;
	using dramevel.ip.bi.bics.dataaccess.@base.constants;
	using EventTypes = dramevel.ip.bi.bics.dataaccess.@base.constants.EventTypes;
	using dramevel.ip.bi.bics.dataaccess.@base.impl;
	using dramevel.ip.bi.bics.dataaccess.consumer;
	using ISelectionCapabilities = dramevel.ip.bi.bics.dataaccess.consumer.selector.selection.members.ISelectionCapabilities;
	using IComponent = dramevel.ip.bi.bics.dataaccess.consumer.selector.selection.members.IComponent;
	using IProviderComponent = dramevel.ip.bi.bics.dataaccess.provider.selector.selection.members.IProviderComponent;
	using Selection = dramevel.ip.bi.bics.dataaccess.@base.constants.Selection;
	using ISelection = dramevel.ip.bi.bics.dataaccess.consumer.selector.selection.ISelection;
	using IProviderSelection = dramevel.ip.bi.bics.dataaccess.provider.selector.selection.IProviderSelection;
	using SelectionCapabilities = dramevel.ip.bi.bics.dataaccess.consumer.impl.selector.selection.SelectionCapabilities;
	using IComponentList = dramevel.ip.bi.bics.dataaccess.consumer.selector.selection.members.IComponentList;
	using IObjectProviderAccess = dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.IObjectProviderAccess;
	using IProviderInfoObjectMember = dramevel.ip.bi.bics.dataaccess.provider.selector.IProviderInfoObjectMember;
	using IMemberAccessMode = dramevel.ip.bi.bics.dataaccess.consumer.selector.IMemberAccessMode;
	using IHierarchy = dramevel.ip.bi.bics.dataaccess.consumer.selector.hierarchy.IHierarchy;
	using dramevel.ip.bi.bics.dataaccess.consumer.selector;
	using dramevel.ip.bi.bics.dataaccess.consumer.selector.selection;
	using dramevel.ip.bi.bics.dataaccess.provider.selector.selection.members;
	using dramevel.ip.bi.bics.dataaccess.provider.selector.selection;
	using IProviderSorting = dramevel.ip.bi.bics.dataaccess.provider.selector.optional.IProviderSorting;
	using IProviderMemberAccessSupport = dramevel.ip.bi.bics.dataaccess.provider.selector.optional.IProviderMemberAccessSupport;
	using IProviderSubListMemberAccessSupport = dramevel.ip.bi.bics.dataaccess.provider.selector.optional.IProviderSubListMemberAccessSupport;
	using ProviderMemberAccessSupportCapability = dramevel.ip.bi.bics.dataaccess.provider.selector.optional.ProviderMemberAccessSupportCapability;
	using IProviderMemberAccessModeSupport = dramevel.ip.bi.bics.dataaccess.provider.selector.optional.IProviderMemberAccessModeSupport;
	using IProviderInfoObjectAdvancedLiteralSupport = dramevel.ip.bi.bics.dataaccess.provider.selector.optional.IProviderInfoObjectAdvancedLiteralSupport;
	using ISessionAnchor = dramevel.ip.bi.@base.service.session.ISessionAnchor;
	using IModifiableList = dramevel.ip.bi.@base.application.@base.IModifiableList;
	using IModifiableListBase = dramevel.ip.bi.@base.application.@base.IModifiableListBase;
	using ModifiableList = dramevel.ip.bi.@base.application.@base.impl.ModifiableList;
	using IUnmodifiableList = dramevel.ip.bi.@base.application.@base.IUnmodifiableList;
	using IServiceBase = dramevel.ip.bi.@base.application.service.IServiceBase;
	using EventSource = dramevel.ip.bi.@base.@event.EventSource;
	using BicsProgrammErrorException = dramevel.ip.bi.bics.exceptions.BicsProgrammErrorException;
	using IStatisticManagerBase = dramevel.ip.bi.@base.application.statistic.IStatisticManagerBase;
	using IStatisticEvent = dramevel.ip.bi.@base.application.statistic.IStatisticEvent;
	using ISessionBoundObject = dramevel.ip.bi.@base.service.session.ISessionBoundObject;
	using UnsupportedOperationException = java.lang.UnsupportedOperationException;
	
	public abstract class InfoObjectMemberAccessor:EventSource, IObjectProviderAccess, IInfoObjectMemberAccessorBase, IInfoObjectMemberAccessor, dramevel.ip.bi.@base.service.session.ISessionBoundObject
	{
		/// <summary>
		/// Shared empty unmodifiable list, built once by the static constructor and returned by
		/// getMembersSubList when fromIndex is at or past the number of members read.
		/// </summary>
		private static IModifiableListBase EMPTY_UNMODIFIABLE_LIST;
		
		protected internal IServiceBase service;
		protected internal IStatisticManagerBase m_statisticManager;
		/// <summary>
		/// Set only when the provider object implements IProviderMemberAccessSupport; null means
		/// member reading is unsupported, and most read methods check this before doing anything
		/// else.
		/// </summary>
		private IProviderMemberAccessSupport providerMemberAccessor;
		/// <summary>
		/// Set only when the provider object implements IProviderMemberAccessModeSupport; a
		/// provider implementing both interfaces fills both fields with the same object.
		/// </summary>
		private IProviderMemberAccessModeSupport providerAccessProvider;
		/// <summary>
		/// Kept whatever capabilities it has; getProviderObject returns it, and getMembers tests it
		/// for advanced literal support.
		/// </summary>
		private System.Object providerObject;
		/// <summary>
		/// Built on first request, then reused for the life of this accessor.
		/// </summary>
		private ISelectionCapabilities memberAccessSelectionCapabilities;
		/// <summary>
		/// Locked list of modes, built once from the provider's list; modes are later matched by
		/// name against this list.
		/// </summary>
		private IModifiableListBase memberAccessModes;
		/// <summary>
		/// Created by getMemberAccessSorting on first use; the info object is registered once as
		/// its STATE_CHANGED listener.
		/// </summary>
		private ISortingInternal memberAccessSorting;
		/// <summary>
		/// Built on the first consumer-side sort from the memberAccessSorting field, then reused
		/// for later sorts.
		/// </summary>
		private MemberAccessComparator memberAccessComparator;
		/// <summary>
		/// Only cleared in this class, by getMembers(IComponentList, bool) after it takes the
		/// presentation-changed read path.
		/// </summary>
		protected internal bool requestedPresentationChanged;
		
		/// <summary>
		/// Message for the UnsupportedOperationException thrown when the provider lacks member
		/// access support.
		/// </summary>
		public const string NO_MEMBER_ACCESS_SUPPORT = "No Member Access Support!";
		
		static InfoObjectMemberAccessor()
		{
			EMPTY_UNMODIFIABLE_LIST = ModifiableList.createEmptyUnmodifiableList();
		}
		
		/// <summary>
		/// Must run before any other member: the statistic manager is read from the service's
		/// application here, and every capability field depends on the provider object's
		/// interfaces.
		/// </summary>
		protected internal void  setupInfoObjectMemberAccessor(IServiceBase service, System.Object providerObject)
		{
			this.service = service;
			this.m_statisticManager = service.getApplication().getStatisticManager();
			if (providerObject is IProviderMemberAccessSupport)
			{
				this.providerMemberAccessor = (IProviderMemberAccessSupport) providerObject;
			}
			if (providerObject is IProviderMemberAccessModeSupport)
			{
				this.providerAccessProvider = (IProviderMemberAccessModeSupport) providerObject;
			}
			
			this.providerObject = providerObject;
		}
		

		/// <summary>
		/// Session anchor of the service; used as the owner when the mode list and selection
		/// capabilities are created.
		/// </summary>
		public override ISessionAnchor getSessionAnchor()
		{
			return service.getSessionAnchor();
		}
		
		/// <summary>
		/// Passes a null component and maxMembers 0 straight to the three-argument overload, so the
		/// "&lt;= 0 gives empty list" rule of getMembers(int) does not apply here.
		/// </summary>
		public List getMembers()
		{
			return getMembers((IComponent) null);
		}
		
		public List getMembers(IComponent component)
		{
			return getMembers(component, 0);
		}
		
		/// <summary>
		/// Timed under a GET_MEMBERS statistic event, which ends before preparation and sorting, so
		/// those steps are not counted. With no component the provider returns all members;
		/// otherwise a shortcut tries to resolve single members locally before asking the provider
		/// with the component's provider object.
		/// </summary>
		public List getMembers(IComponent component, int maxMembers)
		{
			if (providerMemberAccessor == null)
				throw new UnsupportedOperationException(NO_MEMBER_ACCESS_SUPPORT);

			IStatisticEvent token = m_statisticManager.startEvent(IStatisticEventTypes.GET_MEMBERS);
			
			List members;
			
			// A null component means no filter: the provider's unfiltered read, limited by
			// maxMembers.
			if (component == null)
			{
				members = providerMemberAccessor.getMembers(maxMembers);
			}
			else
			{
				// The local single-member shortcut is only used when the provider lacks advanced
				// literal support; otherwise every component goes to the provider.
				if (providerObject is IProviderInfoObjectAdvancedLiteralSupport == false)
				{
					IInfoObjectMember singleMember = getSingleMember(component);
					
					// A single member of this info object is returned as a one-element list
					// without a provider call; this path skips prepareMembersForMemberAccess and
					// sorting.
					if (singleMember != null)
					{
						ArrayList fetchedMembers = new ArrayList(1);
						
						fetchedMembers.add(singleMember);
						m_statisticManager.endEvent(token);
						return fetchedMembers;
					}
				
					// Splits a characteristic selection made only of single members. Example:
					// three sub-components, two being MEMBER entries of this info object and one a
					// literal, put two members into fetchedMembers and one component into
					// readSelection, which then needs a single provider call.
					if ((component.getType() == Selection.ComponentType.CHARACTERISTIC_SELECTION) && component.isOnlySingleMembersSelection(false))
					{
						IComponentList componentList = (IComponentList) component;
						// A fresh list from the component's own info object, so it can be
						// unwrapped to a provider component in componentRead.
						IComponentList readSelection = component.getInfoObject().createSelectionComponentList();
						ArrayList fetchedMembers = new ArrayList(componentList.size());
						Iterator it = componentList.iterator();
						
						while (it.hasNext())
						{
							IComponent subComponent = (IComponent) it.next();
							singleMember = getSingleMember(subComponent);
							
							if (singleMember != null)
							{
								fetchedMembers.add(singleMember);
							}
							else
							{
								readSelection.add(subComponent);
							}
						}
						
						// If every sub-component was resolved locally, the provider is not called.
						if (readSelection.isEmpty() == false)
						{
							// maxMembers limits only the provider read; locally resolved members
							// are kept in addition, so the result can hold more than maxMembers
							// entries.
							componentRead(maxMembers, readSelection, fetchedMembers);
						}
						
						m_statisticManager.endEvent(token);
						
						prepareMembersForMemberAccess(fetchedMembers);
						sortMembers(fetchedMembers, getMemberAccessSorting(), false);
						return fetchedMembers;
					}
				}

				// The component must implement IObjectProviderAccess and carry an
				// IProviderComponent; otherwise the casts throw InvalidCastException.
				IProviderComponent providerComponent = (IProviderComponent) ((IObjectProviderAccess) component).getProviderObject();
				members = providerMemberAccessor.getMembers(providerComponent, maxMembers);
			}
			
			List fetchedAllMembers = getMembersFromProviderMembers(members);
			
			m_statisticManager.endEvent(token);
			prepareMembersForMemberAccess(fetchedAllMembers);
			sortMembers(fetchedAllMembers, getMemberAccessSorting(), false);
			return fetchedAllMembers;
		}
		
		
		/// <summary> Returns the single member of a component, if the selection if of type {@link Selection.ComponentType#SINGLE_MEMBER} and the component
		/// belongs this InfoObject. Otherwise return null.
		/// 
		/// </summary>
		/// <param name="component">the component
		/// </param>
		/// <returns> see above
		/// </returns>
		private IInfoObjectMember getSingleMember(IComponent component)
		{
			// Equality with this restricts the shortcut to components of this same info object.
			// Other member types, such as literals, return null, so the caller sends them to the
			// provider.
			if (component.isSingleMemberSelection() && (component.getInfoObject().Equals(this)))
			{
				IInfoObjectMember singleMember = component.getSingleMember();
				MemberType type = singleMember.getType();
				
				if (type == MemberType.MEMBER || type == MemberType.SERVER_BASED_FORMULA)
				{
					return singleMember;
				}
			}
			
			return null;
		}

		/// <summary> reads members of a component 	</summary>
		/// <param name="maxMembers">          - maximum of members to be returned
		/// </param>
		/// <param name="componentList">       - the list of components
		/// </param>
		/// <param name="members">             - members
		/// </param>
		private void  componentRead(int maxMembers, IComponentList componentList, List members)
		{
			// Appends the converted provider members to the caller's list and does not clear it
			// first, so locally resolved members placed there earlier stay ahead of them.
			IProviderComponent providerComponent = (IProviderComponent) ((IObjectProviderAccess) componentList).getProviderObject();
			List providerMembers = providerMemberAccessor.getMembers(providerComponent, maxMembers);

			members.addAll(getMembersFromProviderMembers(providerMembers));
		}

		/// <summary>
		/// Lazily creates the member access sorting. If the provider supports
		/// MEMBER_ACCESS_SORTING, its sorting backs the consumer sorting; otherwise the sorting has
		/// no provider part, and its hierarchy flag is true only when this object is an IHierarchy.
		/// </summary>
		public virtual ISorting getMemberAccessSorting()
		{
			if (memberAccessSorting == null)
			{
				IInfoObjectBase infoObject = getMemberAccessorInfoObject();
				IAttributeContainer attributeContainer = getMemberAccessorAttributeContainer();
				
				if (providerMemberAccessor != null && providerMemberAccessor.supports(ProviderMemberAccessSupportCapability.MEMBER_ACCESS_SORTING))
				{
					IProviderSorting providerSorting = providerMemberAccessor.getMemberAccessSorting();
					memberAccessSorting = Sorting.createSorting(infoObject, PresentationType.MEMBER_ACCESS, attributeContainer, providerSorting, false);
				}
				else
				{
					bool isHierarchyChangeable = this is IHierarchy;
					memberAccessSorting = Sorting.createSorting(infoObject, PresentationType.MEMBER_ACCESS, attributeContainer, null, isHierarchyChangeable);
				}
				// Registration happens only on creation, so the info object is registered once per
				// accessor.
				memberAccessSorting.registerEventListener(EventTypes.STATE_CHANGED, getMemberAccessorInfoObject());
			}
			
			return memberAccessSorting;
		}
		
		/// <summary>
		/// Lists of zero or one member are returned unchanged. force skips the
		/// isConsumerSortingRequired(true) check. The comparator always comes from the
		/// memberAccessSorting field, so the sorting argument only decides whether to sort and
		/// which presentation to load first.
		/// </summary>
		protected internal virtual void sortMembers(List members, ISorting sorting, bool force)
		{
			int length = members.size();
			
			if (length > 1)
			{
				ISortingInternal sortingInternal = (ISortingInternal) sorting;
				
				if (force || sortingInternal.isConsumerSortingRequired(true))
				{
					if ((sorting.getType() == dramevel.ip.bi.bics.dataaccess.@base.constants.Sorting.Type.DEFAULT || sorting.getType() == dramevel.ip.bi.bics.dataaccess.@base.constants.Sorting.Type.MEMBERS))
					{
						// Check if we need some special attribute from BS; this happens e.g. if a UDH node is set as sorting presentation 
						Presentation sortingPresentation = sorting.getPresentation();
						if (sortingPresentation != null)
						{
							// A sorting presentation outside the info object's member access
							// presentations has not been loaded for these members. It is retrieved
							// for the whole list in one call so the comparator can compare on it.
							if (!getMemberAccessorInfoObject().getMemberAccessPresentations().contains(sortingPresentation))
							{
								// The first member's info object serves the whole list, here and
								// in prepare below.
								IInfoObjectMember sinfMember = (IInfoObjectMember) members.get(0);
								ArrayList attributeList = new ArrayList(1);
								attributeList.add(sortingPresentation);

								sinfMember.getInfoObject().retrievePresentations(attributeList, members);
							}
						}
					}

					if(memberAccessComparator == null)
						memberAccessComparator = new MemberAccessComparator(memberAccessSorting);

					// we only call prepare for the first member as we assume no mixed memberlist for one Memberaccess call
					memberAccessComparator.prepare(((IInfoObjectMember)members.get(0)).getInfoObject());
					Collections.sort(members, memberAccessComparator);
				}
			}
		}
		

		/// <summary> Creates a list of IInfoObjectMembers from the provider members.
		/// 
		/// </summary>
		/// <param name="providerMembers">the provider object list to convert
		/// </param>
		/// <returns> see above
		/// </returns>
		protected internal List getMembersFromProviderMembers(List providerMembers)
		{
			if (providerMemberAccessor == null)
				throw new UnsupportedOperationException(NO_MEMBER_ACCESS_SUPPORT);

			int count = providerMembers.size();
			ArrayList members = new ArrayList(count);

			if (count > 0)
			{
				IStatisticEvent statisticEvent = m_statisticManager.startProfilingEvent("InfoObject:getMembersFromProviderMembers");

				IInfoObjectMember infoObjectMember = null;

				for (int i = 0; i < count; i++)
				{
					IProviderInfoObjectMember providerInfoObjectMember = (IProviderInfoObjectMember) providerMembers.get(i);
					infoObjectMember = getMember(providerInfoObjectMember);

					members.add(infoObjectMember);
				}

				if (infoObjectMember != null && statisticEvent != null)
					statisticEvent.getStatisticHandle().setObjectName("InfoObject:getMembersFromProviderMembers: " + infoObjectMember.getInfoObject().getName());

				m_statisticManager.endEvent(statisticEvent);
			}
			return members;
		}

		/// <summary>
		/// A null or all-covering space restriction falls back to the component overload, so the
		/// single-member shortcut can apply there. Otherwise the restriction and optional search
		/// selection are unwrapped and passed to the provider in one call; a null search selection
		/// becomes a null provider sub-component.
		/// </summary>
		public List getMembers(ISelection spaceRestriction, IComponent searchSelection, int maxMembers)
		{
			if ((spaceRestriction == null) || spaceRestriction.isAll())
			{
				return getMembers(searchSelection, maxMembers);
			}
			
			if (providerMemberAccessor == null)
			{
				throw new UnsupportedOperationException(NO_MEMBER_ACCESS_SUPPORT);
			}
			
			IStatisticEvent token = m_statisticManager.startEvent(IStatisticEventTypes.GET_MEMBERS);
			
			IProviderComponent providerSubComponent = null;
			
			if (searchSelection != null)
			{
				providerSubComponent = (IProviderComponent) ((IObjectProviderAccess) searchSelection).getProviderObject();
			}
			
			ISelection selection = spaceRestriction;
			IProviderSelection providerSelection = (IProviderSelection) ((IObjectProviderAccess) selection).getProviderObject();
			
			List members = providerMemberAccessor.getMembers(providerSelection, providerSubComponent, maxMembers);

			List fetchedMembers = getMembersFromProviderMembers(members);
			
			m_statisticManager.endEvent(token);
			prepareMembersForMemberAccess(fetchedMembers);
			sortMembers(fetchedMembers, getMemberAccessSorting(), false);
			return fetchedMembers;
		}
		/// <summary> Returns the protocol implementations of the member access selection capabilities.
		/// 
		/// </summary>
		/// <returns> see above
		/// </returns>
		public virtual ISelectionCapabilities getMemberAccessSelectionCapabilities()
		{
			if (providerMemberAccessor == null)
				throw new UnsupportedOperationException(NO_MEMBER_ACCESS_SUPPORT);

			if (memberAccessSelectionCapabilities == null)
			{
				memberAccessSelectionCapabilities = new SelectionCapabilities(getSessionAnchor(), this, providerMemberAccessor.getMemberAccessSelectionCapabilities());
			}
			
			return memberAccessSelectionCapabilities;
		}

		/// <summary>
		/// Built once: a null provider list yields an empty list, otherwise each provider entry is
		/// copied in order. The list is then locked and returned on every later call.
		/// </summary>
		public virtual IUnmodifiableList getMemberAccessModes()
		{
			if (providerAccessProvider == null)
				throw new UnsupportedOperationException();
			
			if (memberAccessModes == null)
			{
				List providerList = providerAccessProvider.getMemberAccessModes();
				
				if (providerList == null)
				{
					memberAccessModes = ModifiableList.createModifiableList(getSessionAnchor(), 0);
				}
				else
				{
					memberAccessModes = ModifiableList.createModifiableList(getSessionAnchor(), providerList.size());
					Iterator it = providerList.iterator();

					while (it.hasNext())
					{
						((IModifiableList) memberAccessModes).add((IMemberAccessMode) it.next());
					}
				}
				memberAccessModes.setLocked(true);
			}
			
			return memberAccessModes;
		}
		
		
		/// <summary>
		/// The provider's current mode falls back to its default mode; null from both gives null.
		/// The mode is looked up by name in the cached list, so callers get the list's own
		/// instance, which setMemberAccessMode compares by reference.
		/// </summary>
		public virtual IMemberAccessMode getMemberAccessMode()
		{
			if (providerAccessProvider == null)
				throw new UnsupportedOperationException();

			IMemberAccessMode providerMode = providerAccessProvider.getMemberAccessMode();
			
			if (providerMode == null)
			{
				providerMode = providerAccessProvider.getDefaultMemberAccessMode();
			}
			
			if (providerMode == null)
			{
				return null;
			}
			else
			{
				return (IMemberAccessMode) getMemberAccessModes().get(providerMode.getName());
			}
		}
		
		public abstract IInfoObjectMember getMember(System.String name, Presentation presentation);
		
		protected internal abstract void prepareMembersForMemberAccess(Collection members);
		
		public abstract IInfoObjectMember getMember(IProviderInfoObjectMember providerMember);
		
		protected internal abstract IInfoObjectBase getMemberAccessorInfoObject();
		
		protected internal abstract IAttributeContainer getMemberAccessorAttributeContainer();
		
		public abstract IInfoObjectMember getMemberByGlobalIdentifier(MemberType type, string[] values);
		
		public abstract IInfoObjectMember getMemberByIdentifier(MemberType type, string[] values);
		
		public abstract bool isLastGetMemberAccessExact();
		
		public abstract IInfoObjectMember getMember(IInfoObjectMember member);
		
		public abstract IInfoObjectMember getNullMember();
		
		public abstract IInfoObjectMember getEmptyMember();
		
		/// <summary>
		/// A limit of zero or less returns an empty list without asking the provider; the null
		/// argument resolves to the IComponent overload.
		/// </summary>
		public List getMembers(int maxMembers)
		{
			if (maxMembers <= 0)
			{
				return Collections.emptyList();
			}
			
			return getMembers(null, maxMembers);
		}
		
		/// <summary>
		/// Fast path when a mode provider exists, the sorting needs no consumer sort, and the
		/// accessor supports sub-lists: the provider returns the page already ordered, so no
		/// consumer sort runs. Otherwise up to toIndex members are read, sorted and sliced.
		/// </summary>
		public virtual List getMembersSubList(ISelection spaceRestriction, IComponent searchSelection, int fromIndex, int toIndex)
		{
			ISortingInternal sorting = (ISortingInternal) getMemberAccessSorting();

			if (providerAccessProvider != null && !sorting.isConsumerSortingRequired(false) && providerMemberAccessor is IProviderSubListMemberAccessSupport)
			{
				IStatisticEvent token = m_statisticManager.startEvent(IStatisticEventTypes.GET_MEMBERS);

				IProviderComponent providerComponent = null;
				if (searchSelection != null)
				{
					providerComponent = (IProviderComponent) ((IObjectProviderAccess) searchSelection).getProviderObject();
				}

				IProviderSelection providerSelection = null;
				if (spaceRestriction != null)
				{
					providerSelection = (IProviderSelection) ((IObjectProviderAccess) spaceRestriction).getProviderObject();
				}

				// retrieve info object members
				List members = ((IProviderSubListMemberAccessSupport) providerMemberAccessor).getMembersSubList(providerSelection, providerComponent, fromIndex, toIndex);
				List fetchedMembers = getMembersFromProviderMembers(members);

				m_statisticManager.endEvent(token);

				prepareMembersForMemberAccess(fetchedMembers);

				// the provider may give us more members than wanted
				if (fetchedMembers.size() > toIndex - fromIndex)
				{
					return fetchedMembers.subList(0, toIndex - fromIndex);
				}
				else
				{
					return fetchedMembers;
				}
			}

			// fallback to retrieving all members and sort in the consumer
			List members2 = getMembers(spaceRestriction, searchSelection, toIndex);

			// Example: fromIndex 10, toIndex 20 and 15 members read give subList(10, 15), a view
			// of the read list; with 8 members read the shared empty list is returned.
			if (members2.size() > fromIndex)
			{
				return members2.subList(fromIndex, java.lang.Math.min(toIndex, members2.size()));
			}

			return EMPTY_UNMODIFIABLE_LIST;
		}
		
		/// <summary>
		/// With sub-list support the provider counts members directly, timed as a GET_MEMBERS
		/// event. Otherwise all matching provider members are read without a limit or conversion,
		/// and their number is returned. A missing accessor fails the first type test and reaches
		/// the exception below.
		/// </summary>
		public virtual int countMembers(ISelection spaceRestriction, IComponent searchSelection)
		{
			if (providerMemberAccessor is IProviderSubListMemberAccessSupport)
			{
				IStatisticEvent token = m_statisticManager.startEvent(IStatisticEventTypes.GET_MEMBERS);

				IProviderComponent searchProviderComponent = null;
				if (searchSelection != null)
				{
					searchProviderComponent = (IProviderComponent)((IObjectProviderAccess)searchSelection).getProviderObject();
				}

				IProviderSelection providerSelection = null;
				if (spaceRestriction != null)
				{
					providerSelection = (IProviderSelection)((IObjectProviderAccess)spaceRestriction).getProviderObject();
				}

				int count = ((IProviderSubListMemberAccessSupport)providerMemberAccessor).countMembers(providerSelection, searchProviderComponent);

				m_statisticManager.endEvent(token);
				return count;
			}

			if (providerMemberAccessor == null)
				throw new UnsupportedOperationException(NO_MEMBER_ACCESS_SUPPORT);

			// fallback to retrieving all members and calculating the size

			IProviderComponent providerComponent = null;

			List members;

			// No or all-covering restriction: count over the optional search component alone; a
			// null search selection counts every member.
			if ((spaceRestriction == null) || spaceRestriction.isAll())
			{
				if (searchSelection != null)
				{
					providerComponent = (IProviderComponent)((IObjectProviderAccess)searchSelection).getProviderObject();
				}

				members = providerMemberAccessor.getMembers(providerComponent);
			}
			else
			{
				if (searchSelection != null)
				{
					providerComponent = (IProviderComponent)((IObjectProviderAccess)searchSelection).getProviderObject();

					ISelection selection = spaceRestriction;
					IProviderSelection providerSelection =
					(IProviderSelection)((IObjectProviderAccess)selection).getProviderObject();

					members = providerMemberAccessor.getMembers(providerSelection, providerComponent);
				}
				else
				{
					IProviderSelection providerSelection = (IProviderSelection)((IObjectProviderAccess)spaceRestriction).getProviderObject();
					members = providerMemberAccessor.getMembers(providerSelection, providerComponent);
				}
			}

			return members.size();
		}

		/// <summary>
		/// maxMembers 0 is passed unchanged to the three-argument overload.
		/// </summary>
		public List getMembers(ISelection spaceRestriction, IComponent searchSelection)
		{
			return getMembers(spaceRestriction, searchSelection, 0);
		}

		/// <summary>
		/// For subclasses: throws instead of returning null, so callers get a non-null provider
		/// accessor.
		/// </summary>
		protected internal virtual IProviderMemberAccessSupport getProviderMemberAccessor()
		{
			if (providerMemberAccessor == null)
			{
				throw new UnsupportedOperationException(NO_MEMBER_ACCESS_SUPPORT);
			}
			return providerMemberAccessor;
		}
		
		/// <summary> Returns the IInfoObjectMember for a given technical name.
		/// 
		/// </summary>
		/// <param name="name">the technical identifier
		/// </param>
		/// <returns> see above or <code>null</code> if no member exists with this id
		/// </returns>
		public virtual IInfoObjectMember getMember(string name)
		{
			if (providerMemberAccessor == null)
			{
				throw new UnsupportedOperationException(NO_MEMBER_ACCESS_SUPPORT);
			}
			
			IProviderInfoObjectMember providerMember = providerMemberAccessor.getMember(name);

			if (providerMember == null)
			{
				return null;
			}

			if (this.service is SelectionObject && ((SelectionObject)this.service).isDarkMemberCreation())
			{
				return getMember(providerMember);
			}

			if (providerMember.getType() == MemberType.LITERAL_MEMBER && !getMemberAccessSelectionCapabilities().supportsSingleMemberLiterals())
			{
				return null;
			}

			return getMember(providerMember);			
		}
		
		
		/// <summary> Returns the InfoObjectMembers for the provided technical names.
		/// 
		/// </summary>
		/// <param name="names">the provided members
		/// </param>
		/// <returns> see above
		/// </returns>
		public List getMembers(List names)
		{
			if (providerMemberAccessor == null)
			{
				throw new UnsupportedOperationException(NO_MEMBER_ACCESS_SUPPORT);
			}
			
			List members = providerMemberAccessor.getMembers(names);
			
			return getMembersFromProviderMembers(members);
		}
		
		/// <summary>
		/// True exactly when the provider object implements IProviderMemberAccessModeSupport.
		/// </summary>
		public virtual bool supportsMemberAccessModes()
		{
			if (providerAccessProvider != null)
			{
				return true;
			}
			else
			{
				return false;
			}
		}
		
		
		/// <summary>
		/// The mode must be an element of the cached mode list; any other object raises
		/// BicsProgrammErrorException after the fly call. The provider is told and
		/// MEMBER_ACCESS_MODE_CHANGED is raised only when the mode differs by reference from the
		/// current one, so setting the current mode again does nothing.
		/// </summary>
		public virtual void setMemberAccessMode(IMemberAccessMode mode)
		{
			if (providerAccessProvider == null)
				throw new UnsupportedOperationException();

			IUnmodifiableList modes = getMemberAccessModes();
			
			if (modes.contains(mode))
			{
				if (getMemberAccessMode() != mode)
				{
					providerAccessProvider.setMemberAccessMode(mode);
					raiseEvent(EventTypes.MEMBER_ACCESS_MODE_CHANGED);
				}
			}
			else
			{
				BicsProgrammErrorException.fly();
				throw new BicsProgrammErrorException();
			}
		}
		
		/// <summary>
		/// An empty mode list gives null even when the provider has a default. Without a provider
		/// default the first listed mode is used; otherwise the default is looked up by name in the
		/// cached list.
		/// </summary>
		public virtual IMemberAccessMode getDefaultMemberAccessMode()
		{
			if (providerAccessProvider == null)
				throw new UnsupportedOperationException();

			IMemberAccessMode providerMode = providerAccessProvider.getDefaultMemberAccessMode();

			IUnmodifiableList modes = getMemberAccessModes();

			if (modes.size() == 0)
			{
				return null;
			}
			
			if (providerMode == null)
			{
				return (IMemberAccessMode) modes.get(0);
			}
			else
			{
				return (IMemberAccessMode) modes.get(providerMode.getName());
			}
		}
		/// <summary>
		/// Member sorting is reported as supported regardless of provider capabilities.
		/// </summary>
		public virtual bool supportsMemberSorting()
		{
			return true;
		}
		
		
		public virtual System.Object getProviderObject()
		{
			return providerObject;
		}

		/// <summary>
		/// True exactly when the provider object implements IProviderMemberAccessSupport.
		/// </summary>
		protected internal virtual bool supportsMemberAccessInternal()
		{
			if (providerMemberAccessor != null)
			{
				return true;
			}
			return false;
		}
		/// <summary>
		/// The identifier is split by ComponentSerializer; the first value names the MemberType. An
		/// empty split or an unknown type gives null; otherwise the whole array, type value
		/// included, goes to the abstract overload.
		/// </summary>
		public virtual IInfoObjectMember getMemberByGlobalIdentifier(string identifier)
		{
			string[] values = ComponentSerializer.deserialize(identifier);
			
			if (values.Length == 0)
			{
				return null;
			}
			
			MemberType type = MemberType.get(values[0]);
			
			if (type == null)
			{
				return null;
			}
			return getMemberByGlobalIdentifier(type, values);
		}
		
		/// <summary>
		/// Same parsing as getMemberByGlobalIdentifier, handing the values to the abstract
		/// getMemberByIdentifier overload instead.
		/// </summary>
		public virtual IInfoObjectMember getMemberByIdentifier(string identifier)
		{
			string[] values = ComponentSerializer.deserialize(identifier);
			
			if (values.Length == 0)
			{
				return null;
			}
			
			MemberType type = MemberType.get(values[0]);
			
			if (type == null)
			{
				return null;
			}
			return getMemberByIdentifier(type, values);
		}

		/// <summary> Returns the members of a componentList. In case usePresentationChanged is active and there has been a presentation change, this is customized
		/// accordingly.
		/// 
		/// </summary>
		/// <param name="componentList">          - the component list from which the members should be read
		/// </param>
		/// <param name="usePresentationChanged"> indicates whether preseentation changed should be looked at
		/// </param>
		/// <returns> a List with all the members
		/// </returns>
		public virtual List getMembers(IComponentList componentList, bool usePresentationChanged)
		{
			if (usePresentationChanged && requestedPresentationChanged && providerMemberAccessor.supports(ProviderMemberAccessSupportCapability.MEMBER_ACCESS_ON_PRESENTATION_CHANGE))
			{
				ArrayList members = new ArrayList();
				componentRead(componentList.size(), componentList, members);
				requestedPresentationChanged = false;
				prepareMembersForMemberAccess(members);
				sortMembers(members, getMemberAccessSorting(), false);
				return members;
			}
			return getMembers((IComponent) componentList, 0);
		}
	}
}
