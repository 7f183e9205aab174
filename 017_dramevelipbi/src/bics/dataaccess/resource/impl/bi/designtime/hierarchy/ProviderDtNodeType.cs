/*
 * Represents one node type of a design-time hierarchy and looks up its members through the remote
 * function BICS_DT_GET_NODES. It is built from a raw table row together with the owning hierarchy,
 * and through that hierarchy it reaches the characteristic, cube and member access mode that go
 * into each request. A member lookup first checks the inherited cache, then sends the call and
 * turns the returned tables into members through addMembers. Attribute and member access mode
 * queries go to helper objects that are created on first use and then kept. Technical node types
 * and the 0HIER_NODE type take part of their presentation behaviour from the characteristic.
 */
using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using dramevel.ip.bi.@base.application.@base;
using dramevel.ip.bi.@base.application.service.rfcproxy;
using dramevel.ip.bi.bics.dataaccess.provider.designtime;
using dramevel.ip.bi.bics.dataaccess.provider.designtime.cube;
using dramevel.ip.bi.bics.dataaccess.provider.designtime.hierarchy;
using dramevel.ip.bi.bics.dataaccess.provider.designtime.selection;
using dramevel.ip.bi.bics.dataaccess.provider.selector.optional;
using dramevel.ip.bi.bics.dataaccess.resource.impl.bi.designtime.cube;
using IKVM.Attributes;
using java;
using java.lang;
using java.util;

namespace dramevel.ip.bi.bics.dataaccess.resource.impl.bi.designtime.hierarchy
{
	[Implements(new string[]
	{
		"dramevel.ip.bi.bics.dataaccess.provider.designtime.hierarchy.IProviderDtNodeType",
		"dramevel.ip.bi.bics.dataaccess.provider.selector.optional.IProviderMemberAccessModeSupport",
		"dramevel.ip.bi.bics.dataaccess.resource.impl.bi.designtime.IProviderDtAttributeContainerInternal"
	})]
	[Signature("Lcom/sap/ip/bi/bics/dataaccess/resource/impl/bi/designtime/ProviderDtInfoObject<Lcom/sap/ip/bi/bics/dataaccess/provider/designtime/IProviderDtCharacteristicMember;>;Lcom/sap/ip/bi/bics/dataaccess/provider/designtime/hierarchy/IProviderDtNodeType;Lcom/sap/ip/bi/bics/dataaccess/provider/selector/optional/IProviderMemberAccessModeSupport;Lcom/sap/ip/bi/bics/dataaccess/resource/impl/bi/designtime/IProviderDtAttributeContainerInternal;")]
	public class ProviderDtNodeType : ProviderDtInfoObject, IProviderDtNodeType, IProviderDtInfoObjectAttributeContainer, IProviderDtAttributeContainer, IProviderDtInfoObject, IObject, IProviderDtInfoObjectMemberAccessor, IProviderMemberAccessModeSupport, IProviderDtAttributeContainerInternal
	{
		// Owning hierarchy, set once in the constructor; most lookups go through it to reach the
		// characteristic and the cube.
		private ProviderDtHierarchy hierarchy = null;

		// Created on first use by getAttributeContainer; every attribute method forwards to this
		// one instance.
		private ProviderDtAttributeContainer attributeContainer = null;

		// Shared by all technical node types and filled once in the static constructor with only
		// TEXT; Arrays.asList gives a fixed-size list, so callers cannot add to it or remove from
		// it.
		private static List TECHNICAL_NODE_TYPE_PRESENTATIONS;

		// Created on first use by getMemberAccessSupport from metaData, so all access mode getters
		// and setters act on the same state.
		private ProviderDtMemberAccessModeSupport memberAccessModeSupport = null;

		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		public static void hgt()
		{
		}

		public virtual ProviderDtHierarchy getHierarchy()
		{
			return hierarchy;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[Signature("()Ljava/util/List<Lcom/sap/ip/bi/bics/dataaccess/base/constants/Presentation;>;")]
		[LineNumberTable(new byte[] { 26, 107, 134, 103, 149, 118, 177 })]
		public override List getPresentations()
		{
			// A technical node type always answers with the shared TEXT-only list and never
			// reaches the inherited presentation logic.
			if (isTechnicalNodeType())
			{
				return TECHNICAL_NODE_TYPE_PRESENTATIONS;
			}
			// The inherited supportedPresentations field is checked and pruned between the two
			// base calls, so the second call sees the list after DISPLAY_KEY_MIXED_COMPOUNDMENT
			// may have been taken out.
			base.getPresentations();
			// The mixed compounded key display is kept only when isCompatible finds that this node
			// type matches the hierarchy's characteristic.
			if (supportedPresentations.contains(dramevel.ip.bi.bics.dataaccess.@base.constants.Presentation.DISPLAY_KEY_MIXED_COMPOUNDMENT) && !isCompatible(hierarchy.getCharacteristic()))
			{
				supportedPresentations.remove(dramevel.ip.bi.bics.dataaccess.@base.constants.Presentation.DISPLAY_KEY_MIXED_COMPOUNDMENT);
			}
			return base.getPresentations();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable((ushort)147)]
		[Signature("()Ljava/util/List<Lcom/sap/ip/bi/bics/dataaccess/provider/designtime/IProviderDtAttribute;>;")]
		public virtual List getMemberAccessAttributes()
		{
			return getAttributeContainer().getMemberAccessAttributes();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[] { 4, 106, 103 })]
		internal ProviderDtNodeType(ProviderDtCube provider, ProviderDtHierarchy hierarchy, IRfcTableRow raw)
			: base(provider, (IRfcStructure)raw)
		{
			this.hierarchy = hierarchy;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[]
		{
			160, 75, 110, 102, 162, 118, 103, 139, 103, 127,
			12, 102, 140, 101, 140, 113, 113, 113, 118, 127,
			1, 127, 1, 114, 113, 150, 103, 104, 127, 6,
			109, 142
		})]
		public virtual IProviderDtCharacteristicMember getMember(string name, dramevel.ip.bi.bics.dataaccess.@base.constants.Presentation presentation)
		{
			// A cached member for this name and presentation makes the remote call unnecessary.
			IProviderDtCharacteristicMember member = (IProviderDtCharacteristicMember)getMemberFromCache(name, presentation);
			if (member != null)
			{
				return member;
			}
			IRfcFunction rfcFunction = metaData.getRfcProxy().createFunctionWithoutGracefulFailure("BICS_DT_GET_NODES");
			IRfcStructure importingParameters = rfcFunction.getImportingParameters();
			// A key presentation may name a node by numeric id: "123" parses and is sent as I_ID =
			// 123, while "ABC" throws NumberFormatException and is sent as I_NODE_NAME instead.
			if (presentation.isKeyPresentation())
			{
				try
				{
					int id = Integer.parseInt(name);
					importingParameters.set("I_ID", id);
				}
				catch (NumberFormatException)
				{
					importingParameters.set("I_NODE_NAME", name);
				}
			}
			else
			{
				importingParameters.set("I_NODE_NAME", name);
			}
			// The remaining parameters restrict the search to this node type inside this hierarchy
			// of this cube and set the read mode, the requested presentations and the attributes.
			importingParameters.set("I_NODE_TYPE", getName());
			importingParameters.set("I_NODE_NAME_PRESENTATION", dramevel.ip.bi.bics.dataaccess.resource.impl.bi.@base.RsbolConverter.PresentationBicsToRsbol(presentation));
			// This uses the characteristic's own configureGetMemberPresentations, not the override
			// in this class that writes I_IOBJ_NAME.
			hierarchy.getCharacteristic().configureGetMemberPresentations(rfcFunction);
			importingParameters.set("I_HIESID", hierarchy.getId());
			importingParameters.set("I_INFOPROVIDER", hierarchy.getCharacteristic().getCube().getName());
			importingParameters.set("I_READ_MODE", hierarchy.getCharacteristic().getMemberAccessMode().getName());
			importingParameters.set("I_PRESENTATIONS", getMemberAccessPresentationsAsBitList(false));
			ProviderDtHierarchyNodeTypeRfcMapper.addNodeTypePresentattions(importingParameters.getTable("I_T_NODE_TYPE_PRESENTATIONS"), this);
			addRequestedAttributes(rfcFunction.getTablesParameters().getTable("I_T_ATTRIBUTES"));
			rfcFunction.execute();
			IRfcStructure tablesParameters = rfcFunction.getTablesParameters();
			// addMembers builds members from the E_T_MEMBERS rows and the presentation export
			// table; only the first one is returned, and null comes back when the call found
			// nothing.
			List members = addMembers(hierarchy, tablesParameters.getTable("E_T_MEMBERS"), rfcFunction.getExportTableParameter("E_T_MEMBER_PRESENTATION"));
			if (members.size() > 0)
			{
				return (IProviderDtCharacteristicMember)members.get(0);
			}
			return null;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable((ushort)152)]
		public virtual ProviderDtAttribute getAttributeById(int attributeId)
		{
			return getAttributeContainer().getAttributeById(attributeId);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable((ushort)134)]
		public virtual bool isTechnicalNodeType()
		{
			// A single fixed id marks the technical node type, and presentation handling in
			// getPresentations and getRuntimePresentations depends on it.
			if (getId() == 2000000502)
			{
				return true;
			}
			return false;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[] { 51, 118, 113, 130, 148 })]
		private bool isCompatible(ProviderDtCharacteristic characteristic)
		{
			// Both base info object names must be equal. Equal names that are not empty are
			// enough. When both are empty, the names of the node type and the characteristic must
			// match exactly, so "A" against "A" passes and "A" against "B" fails.
			if (java.lang.String.instancehelper_equals(getBaseInfoObjectName(), characteristic.getBaseInfoObjectName()))
			{
				if (java.lang.String.instancehelper_length(getBaseInfoObjectName()) > 0)
				{
					return true;
				}
				return java.lang.String.instancehelper_equals(((ProviderDtInfoObject)characteristic).getName(), getName());
			}
			return false;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[] { 71, 107, 140 })]
		private ProviderDtAttributeContainer getAttributeContainer()
		{
			if (attributeContainer == null)
			{
				attributeContainer = new ProviderDtAttributeContainer(this);
			}
			return attributeContainer;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[] { 107, 108 })]
		protected internal override void addRequestedAttributes(IRfcTable function)
		{
			// The attributes to be read are added to the request table by the shared container, so
			// the I_T_ATTRIBUTES sent in getMember and the attributes offered by this object come
			// from the same source.
			getAttributeContainer().addRequestedAttributes(function);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable((ushort)178)]
		public override global::dramevel.ip.bi.bics.dataaccess.provider.designtime.IProviderDtInfoObjectMember getMember(string name)
		{
			// A plain name lookup always uses KEY, so a numeric name is first tried as a node id.
			return this.getMember(name, dramevel.ip.bi.bics.dataaccess.@base.constants.Presentation.KEY);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[] { 160, 162, 107, 145 })]
		private ProviderDtMemberAccessModeSupport getMemberAccessSupport()
		{
			if (memberAccessModeSupport == null)
			{
				memberAccessModeSupport = new ProviderDtMemberAccessModeSupport(metaData);
			}
			return memberAccessModeSupport;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[] { 119, 119, 102, 130 })]
		public override global::dramevel.ip.bi.bics.dataaccess.provider.designtime.IProviderDtInfoObjectMember getMember(int sid)
		{
			// A sid lookup asks the characteristic first and uses the inherited lookup only when
			// the characteristic has no member with that sid.
			IProviderDtCharacteristicMember characteristicMember = (IProviderDtCharacteristicMember)hierarchy.getCharacteristic().getMember(sid);
			if (characteristicMember != null)
			{
				return characteristicMember;
			}
			return (IProviderDtCharacteristicMember)base.getMember(sid);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[] { 89, 103, 138 })]
		protected internal virtual IProviderDtCharacteristicMember createMember(ProviderDtHierarchy hierarchy, int sid, int parentId, int nodeTypeId, int level)
		{
			// A non-negative sid becomes a member of this node type. A negative sid is passed to
			// the characteristic of the field hierarchy, but the hierarchy given as a parameter
			// goes along with it.
			if (sid >= 0)
			{
				return new ProviderDtCharacteristicMember(this, sid);
			}
			return this.hierarchy.getCharacteristic().createMember(hierarchy, sid, parentId, nodeTypeId, level);
		}

		[LineNumberTable((ushort)45)]
		static ProviderDtNodeType()
		{
			// Technical node types offer only the text presentation.
			TECHNICAL_NODE_TYPE_PRESENTATIONS = Arrays.asList((object[])new dramevel.ip.bi.bics.dataaccess.@base.constants.Presentation[1] { dramevel.ip.bi.bics.dataaccess.@base.constants.Presentation.TEXT });
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[] { 10, 117, 130 })]
		public override bool hasAlternativeName()
		{
			// The 0HIER_NODE type always reports an alternative name, which getAlternativeName
			// gives as "Text Node"; other types keep the inherited answer.
			if (java.lang.String.instancehelper_equals(("0HIER_NODE"), getName()))
			{
				return true;
			}
			return base.hasAlternativeName();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[] { 18, 117, 134 })]
		public override string getAlternativeName()
		{
			if (java.lang.String.instancehelper_equals(("0HIER_NODE"), getName()))
			{
				return "Text Node";
			}
			return base.getAlternativeName();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[] { 41, 223, 1, 147 })]
		[Signature("()Ljava/util/List<Lcom/sap/ip/bi/bics/dataaccess/base/constants/Presentation;>;")]
		public override List getRuntimePresentations()
		{
			// The 0HIER_NODE type and technical node types report the runtime presentations of the
			// hierarchy's characteristic; every other type uses the inherited list.
			if (!java.lang.String.instancehelper_equals(("0HIER_NODE"), getName()) && !isTechnicalNodeType())
			{
				return base.getRuntimePresentations();
			}
			return hierarchy.getCharacteristic().getRuntimePresentations();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable((ushort)112)]
		[Signature("()Ljava/util/List<Lcom/sap/ip/bi/bics/dataaccess/resource/impl/bi/designtime/ProviderDtAttribute;>;")]
		public virtual List getAttributes()
		{
			return getAttributeContainer().getAttributes();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable((ushort)117)]
		[Signature("(Lcom/sap/ip/bi/bics/dataaccess/base/constants/PresentationType;)Ljava/util/List<Lcom/sap/ip/bi/bics/dataaccess/resource/impl/bi/designtime/ProviderDtAttribute;>;")]
		public virtual List getRuntimeAttributesForType(dramevel.ip.bi.bics.dataaccess.@base.constants.PresentationType type)
		{
			return getAttributeContainer().getRuntimeAttributesForType(type);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[] { 112, 103, 113 })]
		protected internal override void configureGetMemberPresentations(IRfcFunction function)
		{
			IRfcStructure importingParameters = function.getImportingParameters();
			// Adds only the node type name as I_IOBJ_NAME to the request and sets no other
			// presentation parameters.
			importingParameters.set("I_IOBJ_NAME", getName());
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[]
		{
			159, 85, 67, 117, 108, 107, 130, 108, 104, 101,
			245, 69, 127, 9, 149, 103, 104, 108, 149, 150,
			118, 110, 118, 101, 149, 103, 136
		})]
		[Signature("(Lcom/sap/ip/bi/bics/dataaccess/provider/designtime/selection/IProviderDtComponent;I)Ljava/util/List<+Lcom/sap/ip/bi/bics/dataaccess/provider/designtime/IProviderDtCharacteristicMember;>;")]
		public override List getMembers(IProviderDtComponent searchSelection, int maxMembers)
		{
			IProviderDtComponent selection = searchSelection;
			// A characteristic selection is accepted only as a wrapper: with no entries the result
			// is null, with one entry that entry is unwrapped, and with two or more an exception
			// is thrown.
			if (selection.getType() == dramevel.ip.bi.bics.dataaccess.@base.constants.Selection.ComponentType.CHARACTERISTIC_SELECTION)
			{
				dramevel.ip.bi.bics.dataaccess.resource.impl.bi.designtime.selection.ProviderDtComponentList componentList = (dramevel.ip.bi.bics.dataaccess.resource.impl.bi.designtime.selection.ProviderDtComponentList)selection;
				if (componentList.size() == 0)
				{
					return null;
				}
				if (componentList.size() == 1)
				{
					selection = (IProviderDtComponent)componentList.get(0);
				}
				else
				{
					dramevel.ip.bi.bics.exceptions.BicsProgrammErrorException.fly();
					throw new dramevel.ip.bi.bics.exceptions.BicsProgrammErrorException("Unsupported Selection");
				}
			}
			// After unwrapping, the selection must name a single member that is not null, or the
			// same exception is thrown.
			if (selection.getType() != dramevel.ip.bi.bics.dataaccess.@base.constants.Selection.ComponentType.SINGLE_MEMBER)
			{
				dramevel.ip.bi.bics.exceptions.BicsProgrammErrorException.fly();
				throw new dramevel.ip.bi.bics.exceptions.BicsProgrammErrorException("Unsupported Selection");
			}
			IProviderDtSingleMember singleMember = (IProviderDtSingleMember)selection;
			IProviderDtInfoObjectMember member = (IProviderDtInfoObjectMember)singleMember.get();
			if (member == null)
			{
				dramevel.ip.bi.bics.exceptions.BicsProgrammErrorException.fly();
				throw new dramevel.ip.bi.bics.exceptions.BicsProgrammErrorException("Unsupported Selection");
			}
			// A literal member is turned into a real member through the remote lookup, using its
			// name and presentation. A member of any type other than MEMBER or LITERAL_MEMBER is
			// rejected.
			if (member.getType() != dramevel.ip.bi.bics.dataaccess.@base.constants.MemberType.MEMBER)
			{
				if (member.getType() == dramevel.ip.bi.bics.dataaccess.@base.constants.MemberType.LITERAL_MEMBER)
				{
					IProviderDtLiteralMember literalMember = (IProviderDtLiteralMember)member;
					member = getMember(literalMember.getName(), literalMember.getPresentation());
				}
				else
				{
					dramevel.ip.bi.bics.exceptions.BicsProgrammErrorException.fly();
					throw new dramevel.ip.bi.bics.exceptions.BicsProgrammErrorException("Unsupported Selection");
				}
			}
			// A literal that matches no node gives an empty list rather than null, which tells it
			// apart from an empty characteristic selection.
			if (member == null)
			{
				return Collections.emptyList();
			}
			return Collections.singletonList((IProviderDtCharacteristicMember)member);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[Signature("(Ljava/util/List<Ljava/lang/String;>;)Ljava/util/List<Lcom/sap/ip/bi/bics/dataaccess/provider/designtime/IProviderDtCharacteristicMember;>;")]
		[LineNumberTable(new byte[]
		{
			160, 151, 102, 120, 104, 102, 232, 61, 232, 70
		})]
		public override List getMembers(List names)
		{
			// Names are looked up one at a time with KEY presentation, each through the cache or a
			// remote call. Names that find no member are left out, so for ["1", "X"] with only "1"
			// found, the result holds one member, in input order.
			ArrayList arrayList = new ArrayList();
			Iterator iterator = names.iterator();
			while (iterator.hasNext())
			{
				string name = (string)iterator.next();
				IProviderDtCharacteristicMember member = (IProviderDtCharacteristicMember)getMember(name);
				if (member != null)
				{
					arrayList.add(member);
				}
			}
			return (List)arrayList;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable((ushort)284)]
		[Signature("()Ljava/util/List<Lcom/sap/ip/bi/bics/dataaccess/resource/impl/bi/selector/ProviderMemberAccessMode;>;")]
		public virtual List getMemberAccessModes()
		{
			// All four access mode methods use the same lazily created helper, so a mode set here
			// is the one later returned by getMemberAccessMode.
			return getMemberAccessSupport().getMemberAccessModes();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable((ushort)289)]
		public virtual dramevel.ip.bi.bics.dataaccess.consumer.selector.IMemberAccessMode getDefaultMemberAccessMode()
		{
			return getMemberAccessSupport().getDefaultMemberAccessMode();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable((ushort)294)]
		public virtual dramevel.ip.bi.bics.dataaccess.consumer.selector.IMemberAccessMode getMemberAccessMode()
		{
			return getMemberAccessSupport().getMemberAccessMode();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[] { 160, 185, 108 })]
		public virtual void setMemberAccessMode(dramevel.ip.bi.bics.dataaccess.consumer.selector.IMemberAccessMode mode)
		{
			getMemberAccessSupport().setMemberAccessMode(mode);
		}

		[HideFromJava]
		IProviderDtHierarchy IProviderDtNodeType.getHierarchy()
		{
			// Returns the concrete hierarchy for callers that reach this object through the
			// interface.
			return this.getHierarchy();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[Modifiers(Modifiers.Public | Modifiers.Bridge | Modifiers.Synthetic)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		[LineNumberTable((ushort)1)]
		[NameSig("getMember", "(Ljava.lang.String;)Ldramevel.ip.bi.bics.dataaccess.provider.designtime.IProviderDtInfoObjectMember;")]
		public new virtual IProviderDtInfoObjectMember __n839df2e714f61d88f0e438f7(string name)
		{
			// Makes getMember(string) available under this name for callers bound to the interface
			// signature and forwards without changes.
			return getMember(name);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[Modifiers(Modifiers.Public | Modifiers.Bridge | Modifiers.Synthetic)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		[LineNumberTable((ushort)1)]
		[NameSig("getMember", "(I)Ldramevel.ip.bi.bics.dataaccess.provider.designtime.IProviderDtInfoObjectMember;")]
		public new virtual IProviderDtInfoObjectMember __n839df2e714f61d88f0e438f7(int sid)
		{
			// Same forwarding for the sid lookup, which asks the characteristic first.
			return getMember(sid);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable((ushort)1)]
		[Modifiers(Modifiers.Public | Modifiers.Bridge | Modifiers.Synthetic)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		[NameSig("getHierarchy", "()Ldramevel.ip.bi.bics.dataaccess.provider.designtime.hierarchy.IProviderDtHierarchy;")]
		public new virtual IProviderDtHierarchy __ne23368ef237622a8f58a7d22()
		{
			// Forwards to getHierarchy and returns the hierarchy passed to the constructor.
			return getHierarchy();
		}

		[HideFromJava]
		IProviderDtCube IProviderDtInfoObject.getCube()
		{
			// Returns the cube through the inherited getCube for callers that use the interface.
			return this.getCube();
		}

		[HideFromJava]
		IProviderDtLiteralMember IProviderDtInfoObject.createPresentationLiteralMember()
		{
			// Forwards to the inherited createPresentationLiteralMember without changes.
			return this.createPresentationLiteralMember();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable((ushort)1)]
		[Modifiers(Modifiers.Protected | Modifiers.Bridge | Modifiers.Synthetic)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		[NameSig("createMember", "(Ldramevel.ip.bi.bics.dataaccess.resource.impl.bi.designtime.hierarchy.ProviderDtHierarchy;IIII)Ldramevel.ip.bi.bics.dataaccess.provider.designtime.IProviderDtInfoObjectMember;")]
		protected internal override IProviderDtInfoObjectMember __n6ca609e0eb7e92b01bb7fa29(ProviderDtHierarchy hierarchy, int sid, int parentId, int nodeTypeId, int level)
		{
			// Lets inherited code that calls this name reach the createMember override above,
			// including its split on the sign of sid.
			return createMember(hierarchy, sid, parentId, nodeTypeId, level);
		}

		[HideFromJava]
		IProviderDtInfoObjectMember IProviderDtInfoObjectMemberAccessor.getMember(string name)
		{
			// Interface callers end up in the KEY-presentation lookup as well.
			return this.getMember(name);
		}
	}
}
