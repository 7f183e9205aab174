/*
 * Wraps a provider-side object that carries attributes and builds consumer-side attribute views
 * from it on demand. getAttributes converts the provider's attribute list into DtAttribute objects
 * once and caches them in a session-bound list. getMemberAccessAttributes and
 * getRuntimeAttributesForPresentationType both start from that cached list, so every view hands
 * out the same DtAttribute instances rather than making copies. The constructor adds two sorting
 * capabilities to the inherited capability list, and destroy releases only the
 * requested-attributes object, if one was ever created. Nearly all remaining members forward
 * unchanged to DtInfoObject, and turning provider members into consumer members is left to
 * subclasses.
 */
using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using java;
using java.util;
using dramevel.ip.bi.bics.dataaccess.@base;
using dramevel.ip.bi.bics.dataaccess.@base.constants;
using dramevel.ip.bi.bics.dataaccess.consumer.designtime;
using dramevel.ip.bi.bics.dataaccess.consumer.designtime.model;
using dramevel.ip.bi.bics.dataaccess.consumer.designtime.model.selection;
using dramevel.ip.bi.bics.dataaccess.consumer.impl.designtime.model.cube;
using dramevel.ip.bi.bics.dataaccess.consumer.impl.designtime.model.selection;
using dramevel.ip.bi.bics.dataaccess.consumer.selector;
using dramevel.ip.bi.bics.dataaccess.provider.designtime;
using dramevel.ip.bi.bics.dataaccess.provider.designtime.selection;
using dramevel.ip.bi.@base.application;
using dramevel.ip.bi.@base.application.@base;
using dramevel.ip.bi.@base.application.@base.impl;
using dramevel.ip.bi.@base.service.session;
using IKVM.Attributes;

namespace dramevel.ip.bi.bics.dataaccess.consumer.impl.designtime.model
{
	/// <summary>
	/// Lists by name the two interfaces the class implements, matching the interface list on the
	/// class declaration below.
	/// </summary>
	[Implements(new string[]
	{
		"dramevel.ip.bi.bics.dataaccess.consumer.designtime.model.IDtAttributeContainer", 
		"dramevel.ip.bi.base.application.base.impl.IDestructible"
	})]
	[Signature("<T::Lcom/sap/ip/bi/bics/dataaccess/provider/designtime/IProviderDtInfoObjectAttributeContainer;>Lcom/sap/ip/bi/bics/dataaccess/consumer/impl/designtime/model/DtInfoObject<TT;Lcom/sap/ip/bi/bics/dataaccess/provider/designtime/IProviderDtCharacteristicMember;>;Lcom/sap/ip/bi/bics/dataaccess/consumer/designtime/model/IDtAttributeContainer;Lcom/sap/ip/bi/base/application/base/impl/IDestructible;")]
	public abstract class DtAttributeContainer : DtInfoObject, IDtAttributeContainer, IDestructible
	{
		// Cache of consumer attributes. It is null until getAttributes first runs and is
		// afterwards never reassigned. It then holds one DtAttribute per provider attribute, in
		// provider order.
		[Signature("Lcom/sap/ip/bi/base/application/base/IModifiableListBase<Lcom/sap/ip/bi/bics/dataaccess/consumer/impl/designtime/model/DtAttribute;>;")]
		private IModifiableListBase attributes;
		// Stays null until getMemberAccessAttributes is first called. If that never happens,
		// destroy has nothing to release.
		private DtRequestedAttributes memberAccessAttributes;
		// Subclasses supply the conversion from a provider member to a consumer member.
		[HideFromReflection]
		protected internal abstract override IDtInfoObjectMember createMember(IProviderDtInfoObjectMember dtInfoObjectMember);

		// Re-exposes the inherited capability list so the constructor can add sorting entries to
		// it. The setter replaces the base list outright rather than merging into it.
		[HideFromReflection]
		protected internal new List capabilities
		{
			[HideFromJava]
			get
			{
				return base.capabilities;
			}
			[HideFromJava]
			set
			{
				base.capabilities = value;
			}
		}
		// Read-only access to the inherited cube. getAttributes and
		// getRuntimeAttributesForPresentationType use its application to reach the session anchor
		// their lists are bound to.
		[HideFromReflection]
		protected internal new DtCube cube
		{
			[HideFromJava]
			get
			{
				return base.cube;
			}
		}

		[EditorBrowsable(EditorBrowsableState.Never)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		[Modifiers(Modifiers.Public | Modifiers.Bridge | Modifiers.Synthetic)]
		[LineNumberTable(1)]
		public override DtCube getCube()
		{
			// Forwards to the base. getAttributes calls this to give each new DtAttribute its
			// cube.
			return base.getCube();
		}

		[LineNumberTable(new byte[]
		{
			159, 184, 107, 113, 127,
			2, 120, 57, 200
		})]
		[Signature("()Lcom/sap/ip/bi/base/application/base/IUnmodifiableList<Lcom/sap/ip/bi/bics/dataaccess/consumer/impl/designtime/model/DtAttribute;>;")]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual IUnmodifiableList getAttributes()
		{
			// The list is built only on the first call, and later calls return the cached
			// instance. Provider-side changes made after that first call therefore do not show up
			// here.
			if (attributes == null)
			{
				// The provider object is cast to an attribute container, the type the constructor
				// received it as.
				List list = ((IProviderDtInfoObjectAttributeContainer)providerObject).getAttributes();
				// Capacity matches the provider list and the list is tied to the application's
				// session anchor. For example, three provider attributes give a list sized for
				// three.
				attributes = ModifiableList.createModifiableList(((ISessionBoundObject)cube.getApplication()).getSessionAnchor(), list.size());
				Iterator iterator = list.iterator();
				while (iterator.hasNext())
				{
					// Each DtAttribute receives the cube, this container and its provider
					// attribute. Nothing is filtered, so the cache mirrors the provider's count
					// and order exactly.
					IProviderDtAttribute iProviderDtAttribute = (IProviderDtAttribute)iterator.next();
					((IModifiableList)attributes).add(new DtAttribute(getCube(), this, iProviderDtAttribute));
				}
			}
			// The field is returned typed as IUnmodifiableList. Unlike the list built by
			// getRuntimeAttributesForPresentationType, it is not locked here.
			return attributes;
		}

		[LineNumberTable(1)]
		[Modifiers(Modifiers.Public | Modifiers.Bridge | Modifiers.Synthetic)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override IApplicationBase getApplication()
		{
			// Forwards to the base. getMemberAccessAttributes uses the result to reach the session
			// anchor.
			return base.getApplication();
		}

		[LineNumberTable(new byte[]
		{
			16, 107, 159, 13
		})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual DtRequestedAttributes getMemberAccessAttributes()
		{
			// Built once. It combines the full attribute list with the provider's member-access
			// attributes, so getAttributes runs first if the cache does not exist yet.
			if (memberAccessAttributes == null)
			{
				memberAccessAttributes = new DtRequestedAttributes(((ISessionBoundObject)getApplication()).getSessionAnchor(), getAttributes(), ((IProviderDtInfoObjectAttributeContainer)providerObject).getMemberAccessAttributes());
			}
			return memberAccessAttributes;
		}

		[LineNumberTable(new byte[]
		{
			159, 177, 106, 113,
			113
		})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		[Signature("(Lcom/sap/ip/bi/bics/dataaccess/consumer/impl/designtime/model/cube/DtCube;TT;)V")]
		protected internal DtAttributeContainer(DtCube cube, IProviderDtInfoObjectAttributeContainer providerAttributeContainer) : base(cube, providerAttributeContainer)
		{
			// Both sorting capabilities are appended to the list the base constructor prepared.
			// This can only happen after base(cube, providerAttributeContainer) has run, because
			// the capabilities property reads the base list.
			capabilities.add(DesignTime.SortingCapability.SORTING);
			capabilities.add(DesignTime.SortingCapability.RUNTIME_SORTING);
		}

		[LineNumberTable(new byte[]
		{
			4, 103, 114, 124,
			120, 61, 168, 103
		})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		[Signature("(Lcom/sap/ip/bi/bics/dataaccess/base/constants/PresentationType;)Lcom/sap/ip/bi/base/application/base/IUnmodifiableList<Lcom/sap/ip/bi/bics/dataaccess/consumer/impl/designtime/model/DtAttribute;>;")]
		public virtual IUnmodifiableList getRuntimeAttributesForPresentationType(PresentationType type)
		{
			// Makes sure the cached attribute list exists. The result then reuses its DtAttribute
			// objects instead of creating new ones.
			IUnmodifiableList allAttributes = getAttributes();
			// The provider decides which attributes apply to the given presentation type and in
			// which order.
			List list = ((IProviderDtInfoObjectAttributeContainer)providerObject).getRuntimeAttributesForType(type);
			IModifiableListBase modifiableListBase = ModifiableList.createModifiableList(((ISessionBoundObject)cube.getApplication()).getSessionAnchor(), list.size());
			Iterator iterator = list.iterator();
			while (iterator.hasNext())
			{
				// Each provider attribute is matched by name against the cached list. The result
				// therefore holds the same DtAttribute objects that getAttributes returns, but
				// only those the provider chose, in the provider's order.
				IProviderDtAttribute providerDtAttribute = (IProviderDtAttribute)iterator.next();
				((IModifiableList)modifiableListBase).add((DtAttribute)allAttributes.get(providerDtAttribute.getName()));
			}
			// The list is locked before it is returned. A new list is built on every call, so two
			// callers never share the same instance and nothing is cached.
			modifiableListBase.setLocked(true);
			return modifiableListBase;
		}

		[LineNumberTable(new byte[]
		{
			24, 107, 139
		})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual void destroy()
		{
			// Only the requested-attributes object is destroyed; the cached attribute list and its
			// DtAttribute objects are left untouched. The null check covers containers whose
			// member-access attributes were never requested.
			if (memberAccessAttributes != null)
			{
				memberAccessAttributes.destroy();
			}
		}

		[LineNumberTable(1)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		[Modifiers(Modifiers.Public | Modifiers.Bridge | Modifiers.Synthetic)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override IDtInfoObjectMember getMember(string memberKey, Presentation presentation)
		{
			// Forwards unchanged to DtInfoObject, as does each following override down to
			// getCapabilities. Behaviour for these members is defined entirely by the base class.
			return base.getMember(memberKey, presentation);
		}

		[EditorBrowsable(EditorBrowsableState.Never)]
		[Modifiers(Modifiers.Public | Modifiers.Bridge | Modifiers.Synthetic)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(1)]
		public override IDtInfoObjectMember getMember(string memberKey)
		{
			return base.getMember(memberKey);
		}

		[LineNumberTable(1)]
		[Modifiers(Modifiers.Public | Modifiers.Bridge | Modifiers.Synthetic)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override IDtInfoObjectMember getMember(IProviderDtInfoObjectMember member)
		{
			return base.getMember(member);
		}

		[EditorBrowsable(EditorBrowsableState.Never)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(1)]
		[Modifiers(Modifiers.Public | Modifiers.Bridge | Modifiers.Synthetic)]
		[NameSig("getMemberAccessPresentations", "()Ldramevel.ip.bi.bics.dataaccess.base.IRestrictedModifiableListBase;")]
		public virtual IRestrictedModifiableListBase __na4f13627b906654ffb150f42()
		{
			// Returns the base member-access presentations under the name its NameSig attribute
			// gives.
			return base.getMemberAccessPresentations();
		}

		[LineNumberTable(1)]
		[Modifiers(Modifiers.Public | Modifiers.Bridge | Modifiers.Synthetic)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override IUnmodifiableList getSupportedMemberAccessModes()
		{
			return base.getSupportedMemberAccessModes();
		}

		[EditorBrowsable(EditorBrowsableState.Never)]
		[Modifiers(Modifiers.Public | Modifiers.Bridge | Modifiers.Synthetic)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(1)]
		public override string getBaseInfoObjectName()
		{
			return base.getBaseInfoObjectName();
		}

		[EditorBrowsable(EditorBrowsableState.Never)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		[Modifiers(Modifiers.Public | Modifiers.Bridge | Modifiers.Synthetic)]
		[LineNumberTable(1)]
		public override IDtComponent createSelectionComponent(IProviderDtComponent ipdc)
		{
			return base.createSelectionComponent(ipdc);
		}

		[EditorBrowsable(EditorBrowsableState.Never)]
		[Modifiers(Modifiers.Public | Modifiers.Bridge | Modifiers.Synthetic)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(1)]
		public override IDtComponent createSelectionComponent(Selection.ComponentType sct)
		{
			return base.createSelectionComponent(sct);
		}

		[LineNumberTable(1)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		[Modifiers(Modifiers.Public | Modifiers.Bridge | Modifiers.Synthetic)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override bool supports(DesignTime.DesignTimeCapability dtdtc)
		{
			return base.supports(dtdtc);
		}

		[LineNumberTable(1)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		[Modifiers(Modifiers.Public | Modifiers.Bridge | Modifiers.Synthetic)]
		public override List getPresentations()
		{
			return base.getPresentations();
		}

		[EditorBrowsable(EditorBrowsableState.Never)]
		[Modifiers(Modifiers.Public | Modifiers.Bridge | Modifiers.Synthetic)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(1)]
		[NameSig("getMemberAccessSelectionCapabilities", "()Ldramevel.ip.bi.bics.dataaccess.consumer.impl.designtime.model.DtSelectionCapabilities;")]
		public virtual DtSelectionCapabilities __nabc133dee23973bfe43a6e7b()
		{
			// Returns the base member-access selection capabilities, exposed under the name in its
			// NameSig attribute.
			return base.getMemberAccessSelectionCapabilities();
		}

		[LineNumberTable(1)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		[Modifiers(Modifiers.Public | Modifiers.Bridge | Modifiers.Synthetic)]
		public override IUnmodifiableList getMembers(IDtComponent ipir, int axis)
		{
			return base.getMembers(ipir, axis);
		}

		[EditorBrowsable(EditorBrowsableState.Never)]
		[Modifiers(Modifiers.Public | Modifiers.Bridge | Modifiers.Synthetic)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(1)]
		public override IUnmodifiableList getMembers(List twoDim)
		{
			return base.getMembers(twoDim);
		}

		[LineNumberTable(1)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		[Modifiers(Modifiers.Public | Modifiers.Bridge | Modifiers.Synthetic)]
		public override IUnmodifiableList getMembers(IDtComponent ipir)
		{
			return base.getMembers(ipir);
		}

		[EditorBrowsable(EditorBrowsableState.Never)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		[Modifiers(Modifiers.Public | Modifiers.Bridge | Modifiers.Synthetic)]
		[LineNumberTable(1)]
		public override IUnmodifiableList getMembers(int axis)
		{
			return base.getMembers(axis);
		}

		[EditorBrowsable(EditorBrowsableState.Never)]
		[LineNumberTable(1)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		[Modifiers(Modifiers.Public | Modifiers.Bridge | Modifiers.Synthetic)]
		public override IUnmodifiableList getMembers()
		{
			return base.getMembers();
		}

		[EditorBrowsable(EditorBrowsableState.Never)]
		[Modifiers(Modifiers.Public | Modifiers.Bridge | Modifiers.Synthetic)]
		[LineNumberTable(1)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override dramevel.ip.bi.@base.application.@base.ValueType getMemberValueType()
		{
			return base.getMemberValueType();
		}

		[LineNumberTable(1)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		[Modifiers(Modifiers.Public | Modifiers.Bridge | Modifiers.Synthetic)]
		public override IDtInfoObjectMember getMemberByIdentifier(MemberType type, string[] names)
		{
			return base.getMemberByIdentifier(type, names);
		}

		[LineNumberTable(1)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		[Modifiers(Modifiers.Public | Modifiers.Bridge | Modifiers.Synthetic)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override IDtInfoObjectMember getMemberByIdentifier(string ident)
		{
			return base.getMemberByIdentifier(ident);
		}

		[EditorBrowsable(EditorBrowsableState.Never)]
		[LineNumberTable(1)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		[Modifiers(Modifiers.Public | Modifiers.Bridge | Modifiers.Synthetic)]
		[NameSig("getMemberAccessAttributes", "()Ldramevel.ip.bi.bics.dataaccess.base.IRestrictedModifiableList;")]
		public virtual IRestrictedModifiableList __neccd51a2999ed73d60d9e80a()
		{
			// Returns the same cached object as getMemberAccessAttributes, typed as a restricted
			// modifiable list for the explicit interface implementation at the end of the class.
			return getMemberAccessAttributes();
		}

		[LineNumberTable(1)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		[Modifiers(Modifiers.Public | Modifiers.Bridge | Modifiers.Synthetic)]
		[NameSig("toString", "()Ljava.lang.String;")]
		[EditorBrowsable(EditorBrowsableState.Never)]
		public override string ToString()
		{
			return base.ToString();
		}

		[LineNumberTable(1)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		[Modifiers(Modifiers.Public | Modifiers.Bridge | Modifiers.Synthetic)]
		public override string applyMemberKeyCasing(string memberKey)
		{
			return base.applyMemberKeyCasing(memberKey);
		}

		[EditorBrowsable(EditorBrowsableState.Never)]
		[Modifiers(Modifiers.Public | Modifiers.Bridge | Modifiers.Synthetic)]
		[LineNumberTable(1)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override IMemberAccessMode getDefaultMemberAccessMode()
		{
			return base.getDefaultMemberAccessMode();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[Modifiers(Modifiers.Public | Modifiers.Bridge | Modifiers.Synthetic)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		[LineNumberTable(1)]
		public override string getInputStringForMember(IDtInfoObjectMember imam)
		{
			return base.getInputStringForMember(imam);
		}

		[EditorBrowsable(EditorBrowsableState.Never)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		[Modifiers(Modifiers.Public | Modifiers.Bridge | Modifiers.Synthetic)]
		[LineNumberTable(1)]
		public override IMemberAccessMode getMemberAccessMode()
		{
			return base.getMemberAccessMode();
		}

		[EditorBrowsable(EditorBrowsableState.Never)]
		[NameSig("getMemberAccessSorting", "()Ldramevel.ip.bi.bics.dataaccess.consumer.impl.designtime.model.DtSorting;")]
		[MethodImpl(MethodImplOptions.NoInlining)]
		[Modifiers(Modifiers.Public | Modifiers.Bridge | Modifiers.Synthetic)]
		[LineNumberTable(1)]
		public virtual DtSorting __n9324d109e79d12dbfbaa2964()
		{
			// Returns the base member-access sorting under the name in its NameSig attribute.
			return base.getMemberAccessSorting();
		}

		[LineNumberTable(1)]
		[NameSig("getRuntimeSorting", "()Ldramevel.ip.bi.bics.dataaccess.consumer.impl.designtime.model.DtSorting;")]
		[EditorBrowsable(EditorBrowsableState.Never)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		[Modifiers(Modifiers.Public | Modifiers.Bridge | Modifiers.Synthetic)]
		public virtual DtSorting __n3cdaba231a12853af5d89bf3()
		{
			// Casts the base runtime sorting to DtSorting. The cast throws if the base ever
			// returns a different IDtSorting implementation.
			return (DtSorting)base.getRuntimeSorting();
		}

		[EditorBrowsable(EditorBrowsableState.Never)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(1)]
		[Modifiers(Modifiers.Public | Modifiers.Bridge | Modifiers.Synthetic)]
		public override bool supportsMemberAccessModes()
		{
			return base.supportsMemberAccessModes();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(1)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		[Modifiers(Modifiers.Public | Modifiers.Bridge | Modifiers.Synthetic)]
		public override void setMemberAccessMode(IMemberAccessMode memberAccessMode)
		{
			// Forwards the new mode to the base, which holds the member-access mode state.
			base.setMemberAccessMode (memberAccessMode);
		}

		[LineNumberTable(1)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		[Modifiers(Modifiers.Public | Modifiers.Bridge | Modifiers.Synthetic)]
		public override List getRuntimePresentations()
		{
			return base.getRuntimePresentations();
		}

		[LineNumberTable(1)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		[Modifiers(Modifiers.Public | Modifiers.Bridge | Modifiers.Synthetic)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		public override bool isCompound()
		{
			return base.isCompound();
		}

		[EditorBrowsable(EditorBrowsableState.Never)]
		[NameSig("createPresentationLiteralMember", "()Ldramevel.ip.bi.bics.dataaccess.consumer.impl.designtime.model.DtLiteralMember;")]
		[MethodImpl(MethodImplOptions.NoInlining)]
		[Modifiers(Modifiers.Public | Modifiers.Bridge | Modifiers.Synthetic)]
		[LineNumberTable(1)]
		public virtual DtLiteralMember __nfd8df682f42d3816ab092b51()
		{
			// Lets the base create the presentation literal member. Nothing is cached here, so
			// each call gets whatever the base returns.
			return base.createPresentationLiteralMember();
		}

		[LineNumberTable(1)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		[Modifiers(Modifiers.Public | Modifiers.Bridge | Modifiers.Synthetic)]
		public override List getCapabilities()
		{
			// Returns the inherited list, which includes the two sorting capabilities added in the
			// constructor.
			return base.getCapabilities();
		}



		[HideFromReflection]
		public override IDtSorting getRuntimeSorting()
		{
			// Same cast as the method above, but exposed through the IDtSorting return type.
			return (DtSorting)base.getRuntimeSorting();
		}



		[HideFromReflection]
		protected internal override IModifiableListBase createMemberList(int a)
		{
			// Passes the size hint straight through to the base list factory.
			return base.createMemberList(a);
		}


		// Read-only access to the inherited member map, which this class never modifies itself.
		[HideFromReflection]
		protected internal new Map members
		{
			[HideFromJava]
			get
			{
				return base.members;
			}
		}

		// The explicit interface implementation sends IDtAttributeContainer callers through the
		// forwarding method above. They therefore get the same lazily built DtRequestedAttributes
		// that destroy later releases.
		[HideFromJava]
		IRestrictedModifiableList IDtAttributeContainer.getMemberAccessAttributes()
		{
			return __neccd51a2999ed73d60d9e80a();
		}
	}
}
