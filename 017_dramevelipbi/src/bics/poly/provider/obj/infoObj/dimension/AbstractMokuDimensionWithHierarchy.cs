/*
 * Adds hierarchy handling on top of AbstractMokuDimension by handing every hierarchy call to one
 * IMokuHierarchyManager, chosen in the constructor. The query view's static capabilities decide
 * between a lazy manager, built from the hierarchy presentations and the default hierarchy, and an
 * eager one, built from the hierarchy list and the mandatory flag. Member lookups switch on
 * isHierarchyAssigned: with a hierarchy they go to the current hierarchy's member access, and
 * without one they go to the base dimension. The explicit interface methods at the end map the
 * provider and poly interfaces' hierarchy, member, attribute and special-key calls onto the public
 * methods, so every interface sees the same results.
 */
namespace dramevel.ip.bi.bics.poly.provider.obj.infoObj.dimension
{
	[IKVM.Attributes.SignatureAttribute("Lcom/sap/ip/bi/bics/poly/provider/obj/infoObj/dimension/AbstractMokuDimension<Lcom/sap/ip/bi/bics/poly/provider/qv/MokuQueryView;>;Lcom/sap/ip/bi/bics/poly/provider/obj/infoObj/dimension/IMokuDimensionWithHierarchy;")]
	[IKVM.Attributes.ImplementsAttribute(new string[] { "dramevel.ip.bi.bics.poly.provider.obj.infoObj.dimension.IMokuDimensionWithHierarchy" })]
	public abstract class AbstractMokuDimensionWithHierarchy : AbstractMokuDimension, IMokuDimensionWithHierarchy, dramevel.ip.bi.bics.poly.provider.obj.infoObj.drillable.IMokuDrillableWithHierarchy, dramevel.ip.bi.bics.dataaccess.provider.selector.optional.IProviderHierarchySupport, dramevel.ip.bi.bics.dataaccess.provider.metadata.optional.IProviderMdHierarchySupport, dramevel.ip.bi.bics.poly.provider.obj.infoObj.hierarchy.IMokuNodeType, dramevel.ip.bi.bics.dataaccess.provider.queryview.optional.hierarchy.IProviderQvNodeType, dramevel.ip.bi.bics.dataaccess.provider.queryview.IProviderQvInfoObject, dramevel.ip.bi.bics.dataaccess.provider.selector.IProviderInfoObject, dramevel.ip.bi.bics.dataaccess.provider.metadata.IProviderMdInfoObject, dramevel.ip.bi.@base.application.@base.IObject, dramevel.ip.bi.bics.dataaccess.provider.selector.optional.hierarchy.IProviderNodeType, dramevel.ip.bi.bics.dataaccess.provider.selector.optional.IProviderMemberAccessSupport, dramevel.ip.bi.bics.dataaccess.provider.metadata.optional.IProviderMdMemberAccessSupport, dramevel.ip.bi.bics.dataaccess.provider.@base.IProviderCapability, dramevel.ip.bi.bics.poly.provider.obj.infoObj.drillable.IMokuDrillable, IMokuInfoObject, dramevel.ip.bi.bics.dataaccess.provider.selector.optional.IProviderInfoObjectAdvancedLiteralSupport, dramevel.ip.bi.bics.dataaccess.provider.selector.optional.IProviderMemberAccessCacheSupport, dramevel.ip.bi.@base.service.session.ISessionBoundObject, dramevel.ip.bi.@base.@event.IEventListener, dramevel.ip.bi.bics.poly.api.query.infoObject.IPolyInfoObject, dramevel.ip.bi.bics.poly.api.query.IPolyValueContainer, dramevel.ip.bi.bics.poly.api.id.IPolyIdentifiable, dramevel.ip.bi.bics.poly.provider.obj.infoObj.presentation.IMokuPresentable, dramevel.ip.bi.bics.poly.api.query.infoObject.IPolyDrillable, dramevel.ip.bi.bics.dataaccess.provider.queryview.IProviderQvCharacteristic, dramevel.ip.bi.bics.dataaccess.provider.selector.IProviderCharacteristic, dramevel.ip.bi.bics.dataaccess.provider.metadata.IProviderMdCharacteristic, dramevel.ip.bi.bics.dataaccess.provider.selector.optional.IProviderSelectionStateSupport, dramevel.ip.bi.bics.dataaccess.provider.selector.optional.IProviderPresentationSupport, dramevel.ip.bi.bics.dataaccess.provider.metadata.optional.IProviderMdPresentationSupport, dramevel.ip.bi.bics.dataaccess.provider.queryview.optional.IProviderQvPresentationSupport, IMokuDimension, dramevel.ip.bi.bics.poly.api.query.infoObject.IPolyDimension, dramevel.ip.bi.bics.poly.api.id.IPolyBlendSourceAssignable, dramevel.ip.bi.bics.poly.api.id.IPolyMergeableObject, IMokuMemberAccessor, dramevel.ip.bi.bics.dataaccess.provider.queryview.optional.IProviderQvAttributeContainer, dramevel.ip.bi.bics.dataaccess.provider.selector.optional.IProviderAttributeContainer, dramevel.ip.bi.bics.dataaccess.provider.metadata.optional.IProviderMdAttributeContainer, dramevel.ip.bi.bics.dataaccess.provider.queryview.optional.IProviderQvResultSetAccessModesProvider, dramevel.ip.bi.bics.dataaccess.provider.selector.optional.IProviderMemberAccessModeSupport, dramevel.ip.bi.bics.dataaccess.provider.queryview.optional.IProviderQvCharacteristicExtendedAggregationSupport, dramevel.ip.bi.bics.dataaccess.provider.selector.optional.IProviderInfoObjectSemanticalTypeSupport, IMokuSpecialKeyMembersAccessor, dramevel.ip.bi.bics.dataaccess.provider.selector.optional.IProviderSpecialKeyMembersAccessor
	{
		// Holds all hierarchy state of this dimension.
		private dramevel.ip.bi.bics.poly.provider.obj.infoObj.hierarchy.IMokuHierarchyManager hierarchyManager;

		// Connections that read hierarchies lazily get a manager that requests them on first use;
		// the others keep the hierarchies given here.
		protected internal AbstractMokuDimensionWithHierarchy(dramevel.ip.bi.bics.poly.provider.qv.MokuQueryView qv, string id, string text, dramevel.ip.bi.bics.poly.provider.type.MokuValueType valueType, dramevel.ip.bi.bics.poly.provider.type.MokuSemanticType semanticType, java.util.List presentations, java.util.List resultSetPresentations, dramevel.ip.bi.bics.poly.provider.type.MokuPresentationType defaultTextPresentation, java.util.List attributes, dramevel.ip.bi.bics.poly.api.query.infoObject.hierarchy.IPolyHierarchy defaultHierarchy, java.util.List hierarchies, java.util.List hierarchiesPresentations, bool isHierarchyMandatory, dramevel.ip.bi.bics.poly.api.util.PolyAxis defaultAxis, java.util.List capabilities, java.util.List visibleAggregations, bool isConditionalAggregationVisibility, dramevel.ip.bi.bics.poly.provider.type.MokuAccessModeManager accessModeManager)
			: base(qv, id, text, valueType, semanticType, attributes, presentations, resultSetPresentations, defaultTextPresentation, defaultAxis, capabilities, visibleAggregations, isConditionalAggregationVisibility, accessModeManager)
		{
			// The check runs once, during construction. hierarchyManager is assigned only in this
			// constructor, so the kind of manager never changes for the life of the object. qv
			// must be non-null here.
			if (qv.getStaticCapabilities().supportsLazyHierarchyRetrieval())
			{
				// The lazy manager receives the query view and this dimension. The hierarchies
				// list and isHierarchyMandatory are not passed on this path.
				this.hierarchyManager = new dramevel.ip.bi.bics.poly.provider.obj.infoObj.hierarchy.LazyMokuHierarchyManagementForDrillables(qv, this, hierarchiesPresentations, defaultHierarchy);
			}
			else
			{
				// The eager manager gets the full hierarchy list and the mandatory flag.
				// hierarchiesPresentations and qv are not passed on this path.
				this.hierarchyManager = new dramevel.ip.bi.bics.poly.provider.obj.infoObj.hierarchy.MokuHierarchyManagementForDrillables(this, hierarchies, defaultHierarchy, isHierarchyMandatory);
			}
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[IKVM.Attributes.LineNumberTableAttribute((ushort)50)]
		public virtual bool isHierarchyAssigned()
		{
			// Answered entirely by the manager. Both getMembers overloads use this result to
			// choose between hierarchy-based and flat member access.
			return hierarchyManager.isHierarchyAssigned();
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[IKVM.Attributes.LineNumberTableAttribute((ushort)60)]
		public override dramevel.ip.bi.bics.poly.provider.obj.infoObj.hierarchy.IMokuHierarchy getHierarchy()
		{
			// Returns the manager's current hierarchy. getMembers casts this result to
			// IProviderMemberAccessSupport, so any hierarchy returned while isHierarchyAssigned is
			// true must implement that interface, or the cast throws InvalidCastException.
			return hierarchyManager.getHierarchy();
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[IKVM.Attributes.LineNumberTableAttribute((ushort)85)]
		public virtual dramevel.ip.bi.bics.poly.provider.obj.infoObj.hierarchy.IMokuHierarchy getMdHierarchy(string name, string version, java.util.Date dueDate)
		{
			// Looks up a hierarchy by name, version and due date. getProviderMdHierarchy(s1, s2,
			// d) and the IProviderMdHierarchySupport implementation with three arguments both end
			// up here.
			return hierarchyManager.getMdHierarchy(name, version, dueDate);
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[IKVM.Attributes.LineNumberTableAttribute((ushort)80)]
		public virtual dramevel.ip.bi.bics.poly.provider.obj.infoObj.hierarchy.IMokuHierarchy getMdHierarchy(string name)
		{
			// Name-only lookup. The provider wrapper with one argument and the
			// IProviderMdHierarchySupport implementation with one argument both end up here.
			return hierarchyManager.getMdHierarchy(name);
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[IKVM.Attributes.LineNumberTableAttribute(new byte[]
								{
									159, 182, 108
								})]
		public override void updateHierarchy(string hierarchyName)
		{
			// updateHierarchy maps to the manager's restrictToHierarchy, not to setHierarchy. What
			// happens with an unknown or null name is decided by the manager.
			hierarchyManager.restrictToHierarchy(hierarchyName);
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[IKVM.Attributes.LineNumberTableAttribute((ushort)45)]
		public virtual bool isActiveHierarchyMandatory()
		{
			// Forwarded to the manager unchanged. This class adds no default of its own.
			return hierarchyManager.isActiveHierarchyMandatory();
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[IKVM.Attributes.LineNumberTableAttribute(new byte[]
								{
									5, 108
								})]
		public virtual void setHierarchy(dramevel.ip.bi.bics.dataaccess.provider.metadata.optional.IProviderMdHierarchy hierarchy)
		{
			// Takes a provider metadata hierarchy rather than an IMokuHierarchy and lets the
			// manager apply it. Because isHierarchyAssigned and getHierarchy also read from the
			// manager, any change the manager makes here shows up in member lookups.
			hierarchyManager.setHierarchy(hierarchy);
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[IKVM.Attributes.LineNumberTableAttribute((ushort)65)]
		public override dramevel.ip.bi.bics.poly.provider.obj.infoObj.hierarchy.IMokuHierarchy getHierarchy(string name)
		{
			// Looks up a hierarchy by name through the manager. This differs from the
			// parameterless getHierarchy, which returns the current one.
			return hierarchyManager.getHierarchy(name);
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[IKVM.Attributes.LineNumberTableAttribute((ushort)70)]
		public virtual java.util.Date getHierarchyDueDate()
		{
			// The due date is kept by the manager, not by this class. Reads and writes therefore
			// see the same value only while they go through this object.
			return hierarchyManager.getHierarchyDueDate();
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[IKVM.Attributes.LineNumberTableAttribute(new byte[]
								{
									25, 108
								})]
		public virtual void setHierarchyDueDate(java.util.Date dueDate)
		{
			// Passes the date straight to the manager. Null and past dates are not checked here.
			hierarchyManager.setHierarchyDueDate(dueDate);
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[IKVM.Attributes.SignatureAttribute("()Ljava/util/List<+Lcom/sap/ip/bi/bics/dataaccess/provider/metadata/optional/IProviderMdHi" +
		                                    "erarchy;>;")]
		[IKVM.Attributes.LineNumberTableAttribute((ushort)90)]
		public virtual java.util.List getMdHierarchies()
		{
			// Returns the manager's list as it is. Whether the caller may change it depends on the
			// manager.
			return hierarchyManager.getMdHierarchies();
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[IKVM.Attributes.LineNumberTableAttribute((ushort)95)]
		public virtual bool isTechnicalNodeType()
		{
			// Forwarded to the manager. This object is the node type itself, and the manager
			// answers for it.
			return hierarchyManager.isTechnicalNodeType();
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[IKVM.Attributes.SignatureAttribute("(Lcom/sap/ip/bi/bics/dataaccess/provider/selector/selection/members/IProviderComponent;)Lj" +
		                                    "ava/util/List<Lcom/sap/ip/bi/bics/poly/provider/obj/member/dimension/IMokuDimensionMe" +
		                                    "mber;>;")]
		[IKVM.Attributes.LineNumberTableAttribute(new byte[]
								{
									50, 107, 143
								})]
		public override java.util.List getMembers(dramevel.ip.bi.bics.dataaccess.provider.selector.selection.members.IProviderComponent selection)
		{
			// isHierarchyAssigned is checked on every call, so assigning or clearing a hierarchy
			// between calls changes where members come from. With a hierarchy assigned, the
			// selection goes to that hierarchy's getMembers. With none, the selection goes to
			// AbstractMokuDimension's member access.
			if (isHierarchyAssigned())
			{
				// The double cast to IProviderMemberAccessSupport relies on the current hierarchy
				// implementing it. The selection is passed through unchanged.
				return ((dramevel.ip.bi.bics.dataaccess.provider.selector.optional.IProviderMemberAccessSupport)(dramevel.ip.bi.bics.dataaccess.provider.selector.optional.IProviderMemberAccessSupport)getHierarchy()).getMembers(selection);
			}
			else
			{
				return base.getMembers(selection);
			}
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[IKVM.Attributes.SignatureAttribute("(Lcom/sap/ip/bi/bics/dataaccess/provider/selector/selection/members/IProviderComponent;I" +
		                                    ")Ljava/util/List<Lcom/sap/ip/bi/bics/poly/provider/obj/member/dimension/IMokuDimen" +
		                                    "sionMember;>;")]
		[IKVM.Attributes.LineNumberTableAttribute(new byte[]
								{
									58, 107, 144
								})]
		public override java.util.List getMembers(dramevel.ip.bi.bics.dataaccess.provider.selector.selection.members.IProviderComponent selection, int maxMembers)
		{
			// Makes the same choice as the overload with one argument. maxMembers is passed
			// unchanged to whichever source is chosen, and that source decides what the limit
			// means.
			if (isHierarchyAssigned())
			{
				// Same cast as above. If the hierarchy does not implement
				// IProviderMemberAccessSupport, this throws before maxMembers is used.
				return ((dramevel.ip.bi.bics.dataaccess.provider.selector.optional.IProviderMemberAccessSupport)(dramevel.ip.bi.bics.dataaccess.provider.selector.optional.IProviderMemberAccessSupport)getHierarchy()).getMembers(selection, maxMembers);
			}
			else
			{
				return base.getMembers(selection, maxMembers);
			}
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
		[IKVM.Attributes.LineNumberTableAttribute((ushort)1)]
		[IKVM.Attributes.NameSigAttribute("getHierarchy", "()Ldramevel.ip.bi.bics.dataaccess.provider.selector.optional.hierarchy.IProvi" +
		                          "derHierarchy;")]
		[IKVM.Attributes.ModifiersAttribute(IKVM.Attributes.Modifiers.Public | IKVM.Attributes.Modifiers.Bridge | IKVM.Attributes.Modifiers.Synthetic)]
		public virtual dramevel.ip.bi.bics.dataaccess.provider.selector.optional.hierarchy.IProviderHierarchy getProviderHierarchy()
		{
			// Provider-typed view of getHierarchy. IProviderHierarchySupport.getHierarchy and
			// IProviderNodeType.getHierarchy both route through here, so an override of
			// getHierarchy changes all three.
			return getHierarchy();
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[IKVM.Attributes.LineNumberTableAttribute((ushort)1)]
		[IKVM.Attributes.NameSigAttribute("getMdHierarchy", "(Ljava.lang.String;Ljava.lang.String;Ljava.util.Date;)Ldramevel.ip.bi.bics." +
		                          "dataaccess.provider.metadata.optional.IProviderMdHierarchy;")]
		[IKVM.Attributes.ModifiersAttribute(IKVM.Attributes.Modifiers.Public | IKVM.Attributes.Modifiers.Bridge | IKVM.Attributes.Modifiers.Synthetic)]
		[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
		public virtual dramevel.ip.bi.bics.dataaccess.provider.metadata.optional.IProviderMdHierarchy getProviderMdHierarchy(string s1, string s2, java.util.Date d)
		{
			// Widens getMdHierarchy's IMokuHierarchy result to IProviderMdHierarchy. s1 is the
			// name, s2 the version and d the due date, in the same order as getMdHierarchy.
			return getMdHierarchy(s1, s2, d);
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[IKVM.Attributes.LineNumberTableAttribute((ushort)1)]
		[IKVM.Attributes.NameSigAttribute("getMdHierarchy", "(Ljava.lang.String;)Ldramevel.ip.bi.bics.dataaccess.provider.metadata.optio" +
		                          "nal.IProviderMdHierarchy;")]
		[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
		[IKVM.Attributes.ModifiersAttribute(IKVM.Attributes.Modifiers.Public | IKVM.Attributes.Modifiers.Bridge | IKVM.Attributes.Modifiers.Synthetic)]
		public virtual dramevel.ip.bi.bics.dataaccess.provider.metadata.optional.IProviderMdHierarchy getProviderMdHierarchy(string s)
		{
			// The single argument is the hierarchy name, forwarded to getMdHierarchy(string).
			return getMdHierarchy(s);
		}
		
		[IKVM.Attributes.HideFromJavaAttribute()]
		dramevel.ip.bi.bics.dataaccess.provider.selector.optional.hierarchy.IProviderHierarchy dramevel.ip.bi.bics.dataaccess.provider.selector.optional.IProviderHierarchySupport.getHierarchy()
		{
			// Several interfaces declare methods with the same name but different return types.
			// These explicit implementations let them share one implementation, and each forwards
			// to a public method so the behaviour stays in one place.
			return this.getProviderHierarchy();
		}
		
		[IKVM.Attributes.HideFromJavaAttribute()]
		dramevel.ip.bi.bics.dataaccess.provider.metadata.optional.IProviderMdHierarchy dramevel.ip.bi.bics.dataaccess.provider.metadata.optional.IProviderMdHierarchySupport.getMdHierarchy(string name)
		{
			// Returns the same hierarchy as the public getMdHierarchy(name), widened to the
			// metadata interface type.
			return this.getProviderMdHierarchy(name);
		}
		
		[IKVM.Attributes.HideFromJavaAttribute()]
		dramevel.ip.bi.bics.dataaccess.provider.metadata.optional.IProviderMdHierarchy dramevel.ip.bi.bics.dataaccess.provider.metadata.optional.IProviderMdHierarchySupport.getMdHierarchy(string name, string version, java.util.Date dueDate)
		{
			// Same chain for the versioned lookup: interface, then provider wrapper, then
			// getMdHierarchy, then manager.
			return this.getProviderMdHierarchy(name, version, dueDate);
		}
		
		[IKVM.Attributes.HideFromJavaAttribute()]
		dramevel.ip.bi.bics.dataaccess.provider.selector.optional.hierarchy.IProviderHierarchy dramevel.ip.bi.bics.dataaccess.provider.selector.optional.hierarchy.IProviderNodeType.getHierarchy()
		{
			// IProviderNodeType gets the same current hierarchy as IProviderHierarchySupport,
			// because both use getProviderHierarchy.
			return this.getProviderHierarchy();
		}
		
		[IKVM.Attributes.HideFromJavaAttribute()]
		dramevel.ip.bi.bics.dataaccess.provider.selector.IProviderInfoObjectMember dramevel.ip.bi.bics.dataaccess.provider.selector.optional.IProviderMemberAccessSupport.getMember(string memberName)
		{
			// Resolves to the getMember reachable from this class. The explicit implementation
			// only supplies the return type that IProviderMemberAccessSupport expects.
			return getMember(memberName);
		}
		
		[IKVM.Attributes.HideFromJavaAttribute()]
		dramevel.ip.bi.bics.dataaccess.provider.selector.selection.members.IProviderComponentList dramevel.ip.bi.bics.dataaccess.provider.selector.optional.IProviderMemberAccessSupport.createSelectionComponentList()
		{
			// Forwards with no change to __n483697d0bc6e995ff2bb84d9, reached through
			// AbstractMokuDimension.
			return ((AbstractMokuDimension)this).__n483697d0bc6e995ff2bb84d9();
		}
		
		[IKVM.Attributes.HideFromJavaAttribute()]
		dramevel.ip.bi.bics.dataaccess.provider.selector.optional.IProviderLiteralMember dramevel.ip.bi.bics.dataaccess.provider.selector.optional.IProviderMemberAccessSupport.createPresentationLiteralMember()
		{
			// Forwards with no change to __nfd8df682f42d3816ab092b51, reached through
			// AbstractMokuDimension.
			return ((AbstractMokuDimension)this).__nfd8df682f42d3816ab092b51();
		}
		
		[IKVM.Attributes.HideFromJavaAttribute()]
		dramevel.ip.bi.bics.poly.provider.obj.member.IMokuMember IMokuInfoObject.getMember(string memberName)
		{
			// Uses the same getMember as the IProviderMemberAccessSupport version, so both
			// interfaces resolve a name to the same member.
			return getMember(memberName);
		}
		
		[IKVM.Attributes.HideFromJavaAttribute()]
		dramevel.ip.bi.bics.dataaccess.provider.selector.IProviderInfoObjectMember dramevel.ip.bi.bics.dataaccess.provider.selector.optional.IProviderMemberAccessCacheSupport.getCachedMember(string memberName, dramevel.ip.bi.bics.dataaccess.@base.constants.Presentation presentation)
		{
			// memberName and presentation are passed unchanged to __n6354441e874d2fee7a56a6f7,
			// reached through AbstractMokuDimension.
			return ((AbstractMokuDimension)this).__n6354441e874d2fee7a56a6f7(memberName, presentation);
		}
		
		[IKVM.Attributes.HideFromJavaAttribute()]
		dramevel.ip.bi.bics.dataaccess.provider.queryview.optional.IProviderQvSorting dramevel.ip.bi.bics.dataaccess.provider.queryview.IProviderQvCharacteristic.getResultSetSorting()
		{
			// Forwards to __n9030530e0e9c40149e25642e on this object.
			return this.__n9030530e0e9c40149e25642e();
		}
		
		[IKVM.Attributes.HideFromJavaAttribute()]
		dramevel.ip.bi.bics.poly.api.query.infoObject.IPolyAttribute dramevel.ip.bi.bics.poly.api.query.infoObject.IPolyDimension.getAttribute(string attributeName)
		{
			// IPolyDimension and IProviderAttributeContainer share one getAttribute, so both
			// return the same attribute for the same name.
			return getAttribute(attributeName);
		}
		
		[IKVM.Attributes.HideFromJavaAttribute()]
		dramevel.ip.bi.bics.dataaccess.provider.selector.optional.IProviderAttribute dramevel.ip.bi.bics.dataaccess.provider.selector.optional.IProviderAttributeContainer.getAttribute(string attributeName)
		{
			return getAttribute(attributeName);
		}
		
		[IKVM.Attributes.HideFromJavaAttribute()]
		dramevel.ip.bi.bics.poly.provider.obj.member.IMokuMember IMokuSpecialKeyMembersAccessor.getNullMember()
		{
			// The three special-key methods are declared on both IMokuSpecialKeyMembersAccessor
			// and IProviderSpecialKeyMembersAccessor. Each call goes to the same public method, so
			// both interfaces return the same member for the null, empty or given special key.
			return getNullMember();
		}
		
		[IKVM.Attributes.HideFromJavaAttribute()]
		dramevel.ip.bi.bics.poly.provider.obj.member.IMokuMember IMokuSpecialKeyMembersAccessor.getEmptyMember()
		{
			return getEmptyMember();
		}
		
		[IKVM.Attributes.HideFromJavaAttribute()]
		dramevel.ip.bi.bics.poly.provider.obj.member.IMokuMember IMokuSpecialKeyMembersAccessor.getSpecialKeyMember(string specialKey)
		{
			// specialKey is passed unchanged. Unknown keys and null are handled by the public
			// getSpecialKeyMember.
			return getSpecialKeyMember(specialKey);
		}
		
		[IKVM.Attributes.HideFromJavaAttribute()]
		dramevel.ip.bi.bics.dataaccess.provider.selector.IProviderInfoObjectMember dramevel.ip.bi.bics.dataaccess.provider.selector.optional.IProviderSpecialKeyMembersAccessor.getNullMember()
		{
			// Same public getNullMember as the poly accessor above, returned as a provider info
			// object member.
			return getNullMember();
		}
		
		[IKVM.Attributes.HideFromJavaAttribute()]
		dramevel.ip.bi.bics.dataaccess.provider.selector.IProviderInfoObjectMember dramevel.ip.bi.bics.dataaccess.provider.selector.optional.IProviderSpecialKeyMembersAccessor.getEmptyMember()
		{
			return getEmptyMember();
		}
		
		[IKVM.Attributes.HideFromJavaAttribute()]
		dramevel.ip.bi.bics.dataaccess.provider.selector.IProviderInfoObjectMember dramevel.ip.bi.bics.dataaccess.provider.selector.optional.IProviderSpecialKeyMembersAccessor.getSpecialKeyMember(string specialKey)
		{
			// Same public getSpecialKeyMember as the poly accessor, typed for the provider
			// interface.
			return getSpecialKeyMember(specialKey);
		}
	}
}
