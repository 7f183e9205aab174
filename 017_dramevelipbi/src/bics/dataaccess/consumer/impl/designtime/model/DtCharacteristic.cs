/*
 * A design-time characteristic on the consumer side that wraps a provider characteristic (held in
 * the inherited providerObject) and hands out consumer objects for it. Capability and status
 * questions go straight to the provider. Hierarchies, selection state and selection space are
 * built on first request and cached. getHierarchies and getAssignedHierarchy share the hierarchy
 * field, so the order of first calls decides which objects end up shared. createMember turns
 * provider members into typed consumer members, and node members are resolved through the
 * hierarchy that owns their node type. destroy releases the cached lists and drops the query and
 * provider links, after which forwarding methods can no longer reach the provider.
 */
using System.ComponentModel;
using java;
using java.lang;
using java.text;
using java.util;
using dramevel.ip.bi.bics.dataaccess.consumer.designtime;
using dramevel.ip.bi.bics.dataaccess.consumer.designtime.model;
using dramevel.ip.bi.bics.dataaccess.consumer.designtime.model.cube;
using dramevel.ip.bi.bics.dataaccess.consumer.designtime.model.hierarchy;
using dramevel.ip.bi.bics.dataaccess.consumer.designtime.model.selection;
using dramevel.ip.bi.bics.dataaccess.consumer.impl.designtime.model.cube;
using dramevel.ip.bi.bics.dataaccess.consumer.impl.designtime.model.hierarchy;
using dramevel.ip.bi.bics.dataaccess.consumer.impl.designtime.model.selection;
using dramevel.ip.bi.bics.dataaccess.consumer.impl.designtime.model.variable;
using dramevel.ip.bi.bics.dataaccess.consumer.selector;
using dramevel.ip.bi.bics.dataaccess.@base;
using dramevel.ip.bi.bics.dataaccess.@base.constants;
using dramevel.ip.bi.bics.dataaccess.provider.designtime;
using dramevel.ip.bi.bics.dataaccess.provider.designtime.hierarchy;
using dramevel.ip.bi.bics.dataaccess.provider.designtime.selection;
using dramevel.ip.bi.bics.dataaccess.provider.designtime.variable;
using dramevel.ip.bi.bics.dataaccess.provider.queryview;
using dramevel.ip.bi.bics.exceptions;
using dramevel.ip.bi.@base.application;
using dramevel.ip.bi.@base.application.@base;
using dramevel.ip.bi.@base.application.@base.impl;
using dramevel.ip.bi.@base.service.session;
using ikvm.runtime;
using IKVM.Attributes;

namespace dramevel.ip.bi.bics.dataaccess.consumer.impl.designtime.model
{
	public class DtCharacteristic : DtAttributeContainer, IDtCharacteristic, IDtAttributeContainer, IDtInfoObject, IDtInfoObjectMemberAccessor, IObject, IDtObjectWithCapabilities, IDestructible
	{
		/// <summary>
		/// Set only by the query-based constructor. It stays null when the object is built from a
		/// cube alone, and destroy clears it.
		/// </summary>
		private DtQuery query;
		/// <summary>
		/// Built once by getHierarchies and then locked. It is null before the first call and again
		/// after destroy.
		/// </summary>
		private IModifiableListBase hierarchies;
		/// <summary>
		/// The assigned hierarchy cached by getAssignedHierarchy, either variable or fixed.
		/// getHierarchies reads it to reuse its fixed hierarchy instead of creating a second
		/// wrapper for the same provider hierarchy.
		/// </summary>
		private DtHierarchyBase hierarchy;
		/// <summary>
		/// Cached wrapper of the provider's selection state. It stays null when the provider
		/// returns null, so the provider is asked again on every later call.
		/// </summary>
		private DtComponentList selectionState;
		/// <summary>
		/// Same caching rule as selectionState, but for the provider's selection space.
		/// </summary>
		private DtComponentList selectionSpace;

		public virtual DtQuery getQuery()
		{
			return this.query;
		}

		public virtual bool supportsSelectionState()
		{
			// Answered by the provider on every call, with no caching.
			// getSelectionStateCapabilities relies on it as a guard.
			return ((IProviderDtCharacteristic) providerObject).supportsSelectionState();
		}

		/// <summary>
		/// Wraps each provider hierarchy once, in provider order, and returns the same locked list
		/// on every later call. Changes on the provider after the first call are not picked up.
		/// </summary>
		public virtual IUnmodifiableList getHierarchies()
		{
			if (hierarchies == null)
			{
				global::java.util.List listOfDtHierarchies = ((IProviderDtCharacteristic) providerObject).getHierarchies();
				// The list is bound to the session anchor of the owning application and sized to
				// the provider list, so an empty provider list gives an empty locked list.
				hierarchies = ModifiableList.createModifiableList(((ISessionBoundObject) getApplication()).getSessionAnchor(), listOfDtHierarchies.size());
				global::java.util.Iterator hierarchyIterator = listOfDtHierarchies.iterator();
				while (hierarchyIterator.hasNext())
				{
					IProviderDtHierarchy pdth = (IProviderDtHierarchy) hierarchyIterator.next();
					// Provider objects are compared by reference. If the assigned hierarchy
					// already wraps this provider hierarchy, its fixed hierarchy is added instead
					// of a new DtHierarchy, so the list and getAssignedHierarchy share one object.
					if (this.hierarchy != null && pdth == this.hierarchy.getProviderObject())
					{
						// variable hierarchies
						hierarchies.add(this.hierarchy.getFixHierarchy());
					}
					else
					{
						// Every other provider hierarchy gets a fresh wrapper that has this
						// characteristic as its parent.
						hierarchies.add(new DtHierarchy(pdth, this));
					}
				}
				// Locking after the fill leaves callers with a list they cannot change. Nothing in
				// this class adds to it afterwards.
				hierarchies.setLocked(true);
			}

			return hierarchies;
		}

		[Modifiers(Modifiers.Public | Modifiers.Bridge | Modifiers.Synthetic)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		public override IApplicationBase getApplication()
		{
			return base.getApplication();
		}

		/// <summary>
		/// Finds the cached hierarchy that wraps the given provider hierarchy, by reference
		/// identity. It returns null for a null argument or when no wrapper matches, and
		/// createMember turns that null into an error.
		/// </summary>
		private DtHierarchy getHierarchy(IProviderDtHierarchy providerHierarchy)
		{
			if (providerHierarchy == null)
			{
				return null;
			}

			// Called for its side effect only: it makes sure the hierarchies field is filled
			// before it is iterated.
			getHierarchies();
			global::java.util.Iterator iterator = hierarchies.iterator();

			while (iterator.hasNext())
			{
				DtHierarchy hierarchy = (DtHierarchy) iterator.next();
				if (hierarchy.getProviderObject() == providerHierarchy)
				{
					return hierarchy;
				}
			}
			return null;
		}

		public virtual bool isHierarchyAssigned()
		{
			return ((IProviderDtCharacteristic) providerObject).isHierarchyAssigned();
		}

		/// <summary>
		/// Resolves the assigned hierarchy in three ways. A variable hierarchy gets a
		/// DtVariableHierarchy. A fixed one gets a new DtHierarchy if the hierarchy list has not
		/// been built yet. Otherwise the list entry with the same name is returned. Only the first
		/// two results are cached in the hierarchy field. The third is looked up again on each
		/// call, and if no name matches, null is returned.
		/// </summary>
		public virtual DtHierarchyBase getAssignedHierarchy()
		{
			if (this.hierarchy == null)
			{
				// The provider is asked only while nothing is cached. A null provider hierarchy
				// leaves the field null, so the method returns null and will ask again next time.
				IProviderDtHierarchyBase providerHierarchy = ((IProviderDtCharacteristic) providerObject).getHierarchy();
				if (providerHierarchy != null)
				{
					if (providerHierarchy.isVariableHierarchy())
					{
						this.hierarchy = new DtVariableHierarchy(this, providerHierarchy.getVariableHierarchy());
					}
					else if (hierarchies == null)
					{
						// When this runs before getHierarchies, the list built later contains this
						// object's fixed hierarchy for the matching provider hierarchy.
						this.hierarchy = new DtHierarchy(providerHierarchy.getFixHierarchy(), this);
					}
					else
					{
						global::java.util.Iterator iterator = hierarchies.iterator();
						while (iterator.hasNext())
						{
							DtHierarchy temp = (DtHierarchy) iterator.next();
							// Names are compared with Java string equality, which is
							// case-sensitive. For example, "H1" does not match "h1", and the scan
							// goes on.
							if (String.instancehelper_equals(temp.getName(), providerHierarchy.getName()))
							{
								return temp;
							}
						}
					}
				}
			}

			return this.hierarchy;
		}

		/// <summary>
		/// Linear scan of the lazily built list that returns the first hierarchy whose name is
		/// exactly equal. It returns null when nothing matches or when name is null, since a null
		/// name only equals a null hierarchy name.
		/// </summary>
		public virtual DtHierarchy getHierarchy(string name)
		{
			getHierarchies();
			global::java.util.Iterator hierarchiesIt = hierarchies.iterator();

			while (hierarchiesIt.hasNext())
			{
				DtHierarchy dtHierarchy = (DtHierarchy) hierarchiesIt.next();
				if (String.instancehelper_equals(dtHierarchy.getName(), name))
				{
					return dtHierarchy;
				}
			}

			return null;
		}

		public override IDtInfoObjectMember getMember(string name, Presentation presentation)
		{
			// Narrows the inherited lookup to IDtCharacteristicMember. A null result passes
			// through the cast unchanged.
			return (IDtCharacteristicMember) base.getMember(name, presentation);
		}

		/// <summary>
		/// The explicit IDtCharacteristic form calls the public override above, so both entry
		/// points share one lookup.
		/// </summary>
		dramevel.ip.bi.bics.dataaccess.consumer.designtime.model.IDtCharacteristicMember dramevel.ip.bi.bics.dataaccess.consumer.designtime.model.IDtCharacteristic.getMember(string name, Presentation presentation)
		{
			return (dramevel.ip.bi.bics.dataaccess.consumer.designtime.model.IDtCharacteristicMember) getMember(name, presentation);
		}

		public override IDtInfoObjectMember getMember(string name)
		{
			// Same narrowing as the overload with a presentation, but this one uses the base
			// lookup that takes only a name.
			return (IDtCharacteristicMember) base.getMember(name);
		}

		/// <summary>
		/// Explicit IDtCharacteristic form that routes through the public single-argument override.
		/// </summary>
		dramevel.ip.bi.bics.dataaccess.consumer.designtime.model.IDtCharacteristicMember dramevel.ip.bi.bics.dataaccess.consumer.designtime.model.IDtCharacteristic.getMember(string name)
		{
			return (dramevel.ip.bi.bics.dataaccess.consumer.designtime.model.IDtCharacteristicMember) getMember(name);
		}

		/// <summary>
		/// Wraps the provider selection state once and locks it against changes. It returns null
		/// when the provider has none.
		/// </summary>
		public virtual DtComponentList getSelectionState()
		{
			if (selectionState == null)
			{
				IProviderDtComponentList ipdcl = ((IProviderDtCharacteristic) providerObject).getSelectionState();
				if (ipdcl != null)
				{
					this.selectionState = new DtComponentList(this, ipdcl);
					this.selectionState.setLocked(true);
				}
			}

			return this.selectionState;
		}

		/// <summary>
		/// Reads the dimension through getQuery(), so it only works for objects built with the
		/// query constructor. With a cube-only object, query is null.
		/// </summary>
		public virtual DtDimension getDimension()
		{
			return getQuery().getDimension(((IProviderDtCharacteristic) providerObject).getDimension());
		}

		/// <summary>
		/// Built and cached like getSelectionState. It is locked after creation and null when the
		/// provider has no selection space.
		/// </summary>
		public virtual DtComponentList getSelectionSpace()
		{
			if (selectionSpace == null)
			{
				IProviderDtComponentList ipdcl = ((IProviderDtCharacteristic) providerObject).getSelectionSpace();
				if (ipdcl != null)
				{
					this.selectionSpace = new DtComponentList(this, ipdcl);
					this.selectionSpace.setLocked(true);
				}
			}

			return this.selectionSpace;
		}

		/// <summary>
		/// Cube-only construction leaves query unset, so getQuery returns null for this instance.
		/// </summary>
		protected internal DtCharacteristic(DtCube cube, IProviderDtCharacteristic providerCharacteristic) : base(cube, providerCharacteristic)
		{
		}

		/// <summary>
		/// Takes the cube from the query and keeps the query, which getDimension needs later.
		/// </summary>
		protected internal DtCharacteristic(DtQuery query, IProviderDtCharacteristic providerCharacteristic) : base(query.getCube(), providerCharacteristic)
		{
			this.query = query;
		}

		/// <summary>
		/// Always false here. The method is virtual, so a subclass can answer differently.
		/// </summary>
		public virtual bool isStructure()
		{
			return false;
		}

		public virtual bool supportsDrillDown()
		{
			// Checks the provider's query-view drill-down capability each time it is called.
			return ((IProviderDtCharacteristic) providerObject).supports(ProviderQvCharacteristicCapability.DRILL_DOWN);
		}

		public virtual bool supportsAggregation()
		{
			return ((IProviderDtCharacteristic) providerObject).supports(ProviderQvCharacteristicCapability.AGGREGATION);
		}

		public virtual bool supportsFlatMode()
		{
			// Flat mode is supported exactly when the provider does not require an active
			// hierarchy.
			return ((IProviderDtCharacteristic) providerObject).isActiveHierarchyMandatory() ? false : true;
		}

		/// <summary>
		/// Throws UnsupportedOperationException, with the characteristic name in the message, when
		/// selection state is unsupported. Otherwise it returns a new capabilities wrapper on every
		/// call.
		/// </summary>
		public virtual IDtSelectionCapabilities getSelectionStateCapabilities()
		{
			if (!supportsSelectionState())
			{
				throw new UnsupportedOperationException(new StringBuilder("No Selection State Support! ").append(getName()).ToString());
			}

			IProviderDtSelectionCapabilities selectionStateCap = ((IProviderDtCharacteristic) providerObject).getSelectionStateCapabilities();
			return new DtSelectionCapabilities(selectionStateCap);
		}

		/// <summary>
		/// Chooses the member class from the provider member type. The node check comes first, then
		/// literal, then variable members. Any other type becomes a plain DtCharacteristicMember,
		/// which requires the provider member to be an IProviderDtCharacteristicMember.
		/// </summary>
		protected internal override IDtInfoObjectMember createMember(IProviderDtInfoObjectMember providerMember)
		{
			if (providerMember.getType().isNode())
			{
				IProviderDtNodeType ipdnt = ((IProviderDtNode) providerMember).getNodeType();
				// The node type names its hierarchy, which is resolved by reference among the
				// cached hierarchies. A node whose hierarchy is not among them cannot be created.
				DtHierarchy dhierarchy = getHierarchy(ipdnt.getHierarchy());
				if (dhierarchy == null)
				{
					BicsProgrammErrorException.fly();
					throw new BicsProgrammErrorException("Hierarchy needs to be assigned.");
				}

				// The node type is looked up by name in that hierarchy, and the matching consumer
				// node type builds the member.
				DtNodeType dnode = (DtNodeType) dhierarchy.getNodeTypes().get(ipdnt.getName());
				if (dnode == null)
				{
					BicsProgrammErrorException.fly();
					throw new BicsProgrammErrorException("Node type missing.");
				}

				return dnode.createMember(providerMember);
			}
			else if (providerMember.getType() == MemberType.LITERAL_MEMBER)
			{
				return new DtLiteralMember(this, (IProviderDtLiteralMember) providerMember);
			}
			else if (providerMember.getType() == MemberType.VARIABLE_MEMBER)
			{
				return new DtVariableMember(this, (IProviderDtVariableMember) providerMember);
			}
			else
			{
				return new DtCharacteristicMember(this, (IProviderDtCharacteristicMember) providerMember);
			}
		}

		/// <summary>
		/// Five overloads that pass straight to the container's member lists. They share its
		/// caching and limits.
		/// </summary>
		public override IUnmodifiableList getMembers()
		{
			return base.getMembers();
		}

		public override IUnmodifiableList getMembers(global::java.util.List names)
		{
			return base.getMembers(names);
		}

		public override IUnmodifiableList getMembers(IDtComponent component)
		{
			return base.getMembers(component);
		}

		public override IUnmodifiableList getMembers(IDtComponent component, int maxMembers)
		{
			return base.getMembers(component, maxMembers);
		}

		public override IUnmodifiableList getMembers(int maxMembers)
		{
			return base.getMembers(maxMembers);
		}

		public override IDtInfoObjectMember getMemberByIdentifier(MemberType memberType, string[] components)
		{
			// The inherited lookup comes first. The assigned hierarchy is consulted only when
			// nothing was found, the requested type is a node and the provider reports an assigned
			// hierarchy.
			IDtInfoObjectMember member = base.getMemberByIdentifier(memberType, components);
			if (member == null && memberType.isNode() && isHierarchyAssigned())
			{
				DtHierarchyBase hier = getAssignedHierarchy();
				// For a variable hierarchy there is no fallback, and the null result from the base
				// lookup is returned.
				if (!hier.isVariableHierarchy())
				{
					member = hier.getFixHierarchy().getMemberByIdentifier(memberType, components);
				}
			}

			return member;
		}

		/// <summary>
		/// Returns the already created member registered under this provider member in the
		/// inherited members map, without creating one. It returns null for a null argument or when
		/// none is registered.
		/// </summary>
		public virtual DtCharacteristicMember lookupMember(IProviderDtInfoObjectMember providerMember)
		{
			if (providerMember == null)
			{
				return null;
			}
			return (DtCharacteristicMember) members.get(providerMember);
		}

		/// <summary>
		/// Releases the base state first, then each cached list that exists, and drops the links. A
		/// second call finds the fields null and skips the list destruction.
		/// </summary>
		public override void destroy()
		{
			base.destroy();

			if (hierarchies != null)
			{
				hierarchies.destroy();
				hierarchies = null;
			}

			if (selectionState != null)
			{
				selectionState.destroy();
				selectionState = null;
			}

			if (selectionSpace != null)
			{
				selectionSpace.destroy();
				selectionSpace = null;
			}

			// Only the reference is dropped. The assigned hierarchy itself is not destroyed here.
			hierarchy = null;

			// Destroy the cross reference
			query = null;

			// Kill object links
			providerObject = null;
		}

		[Modifiers(Modifiers.Public | Modifiers.Bridge | Modifiers.Synthetic)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		public override ValueType getMemberValueType()
		{
			// Returns the base member value type unchanged.
			return base.getMemberValueType();
		}

		[EditorBrowsable(EditorBrowsableState.Never)]
		[Modifiers(Modifiers.Public | Modifiers.Bridge | Modifiers.Synthetic)]
		public new virtual DtSorting getMemberAccessSorting()
		{
			// Returns the base result from __n9324d109e79d12dbfbaa2964, typed as DtSorting.
			return base.__n9324d109e79d12dbfbaa2964();
		}

		/// <summary>
		/// IDtCharacteristic.getHierarchy(string) passes through this method to
		/// getHierarchy(string). The interface call therefore also builds the hierarchy list on
		/// first use and returns null for an unknown name.
		/// </summary>
		[Modifiers(Modifiers.Public | Modifiers.Bridge | Modifiers.Synthetic)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		[NameSig("getHierarchy", "(Ljava.lang.String;)Ldramevel.ip.bi.bics.dataaccess.consumer.designtime.model.hierarchy.IDtHierarchy;")]
		public virtual IDtHierarchy __ne23368ef237622a8f58a7d22(string s)
		{
			return getHierarchy(s);
		}

		[Modifiers(Modifiers.Public | Modifiers.Bridge | Modifiers.Synthetic)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		public override IMemberAccessMode getMemberAccessMode()
		{
			return base.getMemberAccessMode();
		}

		[Modifiers(Modifiers.Public | Modifiers.Bridge | Modifiers.Synthetic)]
		[NameSig("getMember", "(Ljava.lang.String;Ldramevel.ip.bi.bics.dataaccess.base.constants.Presentation;)Ldramevel.ip.bi.bics.dataaccess.consumer.designtime.model.IDtInfoObjectMember;")]
		[EditorBrowsable(EditorBrowsableState.Never)]
		public new virtual IDtInfoObjectMember __n839df2e714f61d88f0e438f7(string s, Presentation p)
		{
			return getMember(s, p);
		}

		[NameSig("getMember", "(Ljava.lang.String;)Ldramevel.ip.bi.bics.dataaccess.consumer.designtime.model.IDtInfoObjectMember;")]
		[Modifiers(Modifiers.Public | Modifiers.Bridge | Modifiers.Synthetic)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		public new virtual IDtInfoObjectMember __n839df2e714f61d88f0e438f7(string s)
		{
			return getMember(s);
		}

		[Modifiers(Modifiers.Public | Modifiers.Bridge | Modifiers.Synthetic)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		public override IDtInfoObjectMember getMember(IProviderDtInfoObjectMember ipdiom)
		{
			return base.getMember(ipdiom);
		}

		[Modifiers(Modifiers.Public | Modifiers.Bridge | Modifiers.Synthetic)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		public override string applyMemberKeyCasing(string s)
		{
			return base.applyMemberKeyCasing(s);
		}

		[Modifiers(Modifiers.Public | Modifiers.Bridge | Modifiers.Synthetic)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		public override IUnmodifiableList getSupportedMemberAccessModes()
		{
			return base.getSupportedMemberAccessModes();
		}

		[EditorBrowsable(EditorBrowsableState.Never)]
		[Modifiers(Modifiers.Public | Modifiers.Bridge | Modifiers.Synthetic)]
		public new virtual DtSorting getRuntimeSorting()
		{
			// Returns the base result from __n3cdaba231a12853af5d89bf3, typed as DtSorting.
			return base.__n3cdaba231a12853af5d89bf3();
		}

		[NameSig("getSelectionState", "()Ldramevel.ip.bi.bics.dataaccess.consumer.designtime.model.selection.IDtComponentList;")]
		[EditorBrowsable(EditorBrowsableState.Never)]
		[Modifiers(Modifiers.Public | Modifiers.Bridge | Modifiers.Synthetic)]
		public virtual IDtComponentList __n75197ca0c158a8f1aca04ecf()
		{
			return getSelectionState();
		}

		[Modifiers(Modifiers.Public | Modifiers.Bridge | Modifiers.Synthetic)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		public override IMemberAccessMode getDefaultMemberAccessMode()
		{
			return base.getDefaultMemberAccessMode();
		}

		[EditorBrowsable(EditorBrowsableState.Never)]
		[Modifiers(Modifiers.Public | Modifiers.Bridge | Modifiers.Synthetic)]
		public override global::java.util.List getRuntimePresentations()
		{
			return base.getRuntimePresentations();
		}

		[EditorBrowsable(EditorBrowsableState.Never)]
		[NameSig("getDimension", "()Ldramevel.ip.bi.bics.dataaccess.consumer.designtime.model.cube.IDtDimension;")]
		[Modifiers(Modifiers.Public | Modifiers.Bridge | Modifiers.Synthetic)]
		public virtual IDtDimension __nd3e4554087ca17c9352215b6()
		{
			return getDimension();
		}

		[EditorBrowsable(EditorBrowsableState.Never)]
		[Modifiers(Modifiers.Public | Modifiers.Bridge | Modifiers.Synthetic)]
		public override global::java.util.List getPresentations()
		{
			return base.getPresentations();
		}

		[EditorBrowsable(EditorBrowsableState.Never)]
		[Modifiers(Modifiers.Public | Modifiers.Bridge | Modifiers.Synthetic)]
		public override IDtInfoObjectMember getMemberByIdentifier(string s)
		{
			return base.getMemberByIdentifier(s);
		}

		[Modifiers(Modifiers.Public | Modifiers.Bridge | Modifiers.Synthetic)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		public override IDtComponent createSelectionComponent(IProviderDtComponent ipdc)
		{
			return base.createSelectionComponent(ipdc);
		}

		[Modifiers(Modifiers.Public | Modifiers.Bridge | Modifiers.Synthetic)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		public override IDtComponent createSelectionComponent(Selection.ComponentType sct)
		{
			return base.createSelectionComponent(sct);
		}

		[Modifiers(Modifiers.Public | Modifiers.Bridge | Modifiers.Synthetic)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		public new virtual IRestrictedModifiableListBase getMemberAccessPresentations()
		{
			// Returns the base result from __na4f13627b906654ffb150f42.
			return base.__na4f13627b906654ffb150f42();
		}

		[Modifiers(Modifiers.Public | Modifiers.Bridge | Modifiers.Synthetic)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		public override void setMemberAccessMode(IMemberAccessMode imam)
		{
			base.setMemberAccessMode(imam);
		}

		[EditorBrowsable(EditorBrowsableState.Never)]
		[Modifiers(Modifiers.Public | Modifiers.Bridge | Modifiers.Synthetic)]
		public new virtual DtLiteralMember createPresentationLiteralMember()
		{
			// Returns the base result from __nfd8df682f42d3816ab092b51, typed as DtLiteralMember.
			return base.__nfd8df682f42d3816ab092b51();
		}

		[Modifiers(Modifiers.Public | Modifiers.Bridge | Modifiers.Synthetic)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		public override DtCube getCube()
		{
			return base.getCube();
		}

		[EditorBrowsable(EditorBrowsableState.Never)]
		[Modifiers(Modifiers.Public | Modifiers.Bridge | Modifiers.Synthetic)]
		public override global::java.util.List getCapabilities()
		{
			return base.getCapabilities();
		}

		[Modifiers(Modifiers.Public | Modifiers.Bridge | Modifiers.Synthetic)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		public override string getInputStringForMember(IDtInfoObjectMember idiom)
		{
			return base.getInputStringForMember(idiom);
		}

		[NameSig("toString", "()Ljava.lang.String;")]
		[EditorBrowsable(EditorBrowsableState.Never)]
		[Modifiers(Modifiers.Public | Modifiers.Bridge | Modifiers.Synthetic)]
		public override string ToString()
		{
			return base.ToString();
		}

		[Modifiers(Modifiers.Public | Modifiers.Bridge | Modifiers.Synthetic)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		public new virtual DtSelectionCapabilities getMemberAccessSelectionCapabilities()
		{
			// Returns the base result from __nabc133dee23973bfe43a6e7b, typed as
			// DtSelectionCapabilities.
			return base.__nabc133dee23973bfe43a6e7b();
		}

		[Modifiers(Modifiers.Public | Modifiers.Bridge | Modifiers.Synthetic)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		public override string getBaseInfoObjectName()
		{
			return base.getBaseInfoObjectName();
		}

		[NameSig("getSelectionSpace", "()Ldramevel.ip.bi.bics.dataaccess.consumer.designtime.model.selection.IDtComponentList;")]
		[Modifiers(Modifiers.Public | Modifiers.Bridge | Modifiers.Synthetic)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		public virtual IDtComponentList __n3a0d57537a5de4549b8f07a9()
		{
			return getSelectionSpace();
		}

		[EditorBrowsable(EditorBrowsableState.Never)]
		[Modifiers(Modifiers.Public | Modifiers.Bridge | Modifiers.Synthetic)]
		public override bool supports(DesignTime.DesignTimeCapability dtdtc)
		{
			return base.supports(dtdtc);
		}

		[Modifiers(Modifiers.Public | Modifiers.Bridge | Modifiers.Synthetic)]
		[NameSig("getAssignedHierarchy", "()Ldramevel.ip.bi.bics.dataaccess.consumer.designtime.model.hierarchy.IDtHierarchyBase;")]
		[EditorBrowsable(EditorBrowsableState.Never)]
		public virtual IDtHierarchyBase __n099f6b3bbb8df1973e6062df()
		{
			return getAssignedHierarchy();
		}

		[EditorBrowsable(EditorBrowsableState.Never)]
		[Modifiers(Modifiers.Public | Modifiers.Bridge | Modifiers.Synthetic)]
		public override bool isCompound()
		{
			return base.isCompound();
		}

		[Modifiers(Modifiers.Public | Modifiers.Bridge | Modifiers.Synthetic)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		public override bool supportsMemberAccessModes()
		{
			return base.supportsMemberAccessModes();
		}

		/// <summary>
		/// Each explicit interface member below goes through one of the pass-through methods above
		/// to the public implementation. Interface and class calls therefore share one cache.
		/// </summary>
		[HideFromJava]
		IDtDimension IDtCharacteristic.getDimension()
		{
			return __nd3e4554087ca17c9352215b6();
		}

		[HideFromJava]
		IDtHierarchyBase IDtCharacteristic.getAssignedHierarchy()
		{
			return __n099f6b3bbb8df1973e6062df();
		}

		[HideFromJava]
		IDtHierarchy IDtCharacteristic.getHierarchy(string a)
		{
			return __ne23368ef237622a8f58a7d22(a);
		}

		[HideFromJava]
		IDtComponentList IDtCharacteristic.getSelectionState()
		{
			return __n75197ca0c158a8f1aca04ecf();
		}

		[HideFromJava]
		IDtComponentList IDtCharacteristic.getSelectionSpace()
		{
			return __n3a0d57537a5de4549b8f07a9();
		}

		[HideFromJava]
		IRestrictedModifiableList IDtAttributeContainer.getMemberAccessAttributes()
		{
			// Answers IDtAttributeContainer.getMemberAccessAttributes with the result of
			// __neccd51a2999ed73d60d9e80a.
			return __neccd51a2999ed73d60d9e80a();
		}

		[HideFromJava]
		IDtInfoObjectMember IDtInfoObjectMemberAccessor.getMember(string a)
		{
			return __n839df2e714f61d88f0e438f7(a);
		}

		[HideFromJava]
		IDtInfoObjectMember IDtInfoObjectMemberAccessor.getMember(string a, Presentation b)
		{
			// Finishes the chain from the accessor interface to the presentation-aware getMember
			// override.
			return __n839df2e714f61d88f0e438f7(a, b);
		}
	}

}
