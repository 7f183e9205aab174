/*
 * Exposes a static list variable as a characteristic whose members come from the "Options" array
 * of a JSON object. The constructor parses that array once into an insertion-ordered map keyed by
 * member name, and every member lookup reads that map. Most getMembers overloads end in
 * getMembers(selection, maxMembers), which returns all members, the first N, or the members named
 * by the low values of ranges. Name and text come from the wrapped variable. The two
 * selection-capabilities objects are created lazily from the MultipleValues flag and then cached.
 * There is one member access mode, master data, and the setter leaves it unchanged.
 */
using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using IKVM.Attributes;

namespace dramevel.ip.bi.bics.dataaccess.resource.impl.ina.variables
{
	[Implements(new string[] { "dramevel.ip.bi.bics.dataaccess.resource.impl.ina.variables.IINAVariableCharacteristic", "dramevel.ip.bi.bics.dataaccess.provider.selector.optional.IProviderMemberAccessModeSupport" })]
	public class INAStaticListVariableCharacteristic : dramevel.ip.bi.bics.dataaccess.resource.impl.ina.queryview.INAInfoObject, IINAVariableCharacteristic, dramevel.ip.bi.bics.dataaccess.provider.selector.IProviderCharacteristic, dramevel.ip.bi.bics.dataaccess.provider.selector.IProviderInfoObject, dramevel.ip.bi.bics.dataaccess.provider.metadata.IProviderMdInfoObject, dramevel.ip.bi.@base.application.@base.IObject, dramevel.ip.bi.bics.dataaccess.provider.metadata.IProviderMdCharacteristic, dramevel.ip.bi.bics.dataaccess.provider.selector.optional.IProviderMemberAccessSupport, dramevel.ip.bi.bics.dataaccess.provider.metadata.optional.IProviderMdMemberAccessSupport, dramevel.ip.bi.bics.dataaccess.provider.@base.IProviderCapability, dramevel.ip.bi.bics.dataaccess.provider.selector.optional.IProviderMemberAccessModeSupport
	{
		// An immutable single-element list created in the constructor. getDefaultMemberAccessMode
		// and getMemberAccessMode both return its element 0.
		[Modifiers(Modifiers.Private | Modifiers.Final)]
		[Signature("Ljava/util/List<Lcom/sap/ip/bi/bics/dataaccess/consumer/impl/selector/AccessMode;>;")]
		private java.util.List memberAccessMode;

		// The variable this characteristic wraps. getName and getText delegate to it.
		[Modifiers(Modifiers.Private | Modifiers.Final)]
		private INAStaticListCharacteristicMemberVariable staticListVariable;

		// Read from the JSON "MultipleValues" flag and passed to both lazily created
		// selection-capabilities objects.
		[Modifiers(Modifiers.Private | Modifiers.Final)]
		private bool multipleValueSupport;

		// A LinkedHashMap from member name to member, filled in the order of the JSON "Options".
		// If a name appears twice, the later member replaces the earlier one but keeps the earlier
		// insertion position.
		[Modifiers(Modifiers.Private | Modifiers.Final)]
		[Signature("Ljava/util/Map<Ljava/lang/String;Lcom/sap/ip/bi/bics/dataaccess/resource/impl/ina/variables/INAStaticListMember;>;")]
		private java.util.Map staticListMembers;

		// Created on the first call to getSelectionStateCapabilities and reused after that.
		private dramevel.ip.bi.bics.dataaccess.provider.selector.selection.members.IProviderSelectionCapabilities selectionStateCapabilities;

		// Created on the first call to getMemberAccessSelectionCapabilities. It is a separate
		// instance from selectionStateCapabilities, even though both are built from the same flag.
		private dramevel.ip.bi.bics.dataaccess.provider.selector.selection.members.IProviderSelectionCapabilities memberAccessCapabilities;

		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		public static void ensureClassInitialized()
		{
		}

		// The base constructor runs first, so the inherited capabilities collection exists before
		// the sorting capability is added to it.
		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[] { 3, 233, 51, 240, 78, 103, 113, 113, 107, 108, 115, 110, 21, 200 })]
		internal INAStaticListVariableCharacteristic(dramevel.ip.bi.bics.dataaccess.resource.impl.ina.queryview.INAQueryView queryView, INAStaticListCharacteristicMemberVariable staticListVariable, dramevel.ip.bi.bics.json.api.IJsonObject jsonObject)
			: base(queryView)
		{
			memberAccessMode = java.util.Collections.singletonList(dramevel.ip.bi.bics.dataaccess.consumer.impl.selector.AccessMode.MODE_MASTER_DATA);
			this.staticListVariable = staticListVariable;
			// Adds sorting to the inherited capabilities collection. supports() consults this
			// collection, so supports(MEMBER_ACCESS_SORTING) answers true.
			capabilities.add(dramevel.ip.bi.bics.dataaccess.provider.selector.optional.ProviderMemberAccessSupportCapability.MEMBER_ACCESS_SORTING);
			multipleValueSupport = jsonObject.getBoolean("MultipleValues");
			staticListMembers = new java.util.LinkedHashMap();
			// Each element of the Options array is cast to IJsonObject. An element that is not an
			// object makes the cast throw and aborts construction.
			dramevel.ip.bi.bics.json.api.IJsonArray jSONArray = jsonObject.getJSONArray("Options");
			java.util.Iterator iterator = jSONArray.iterator();
			while (iterator.hasNext())
			{
				object memberJson = iterator.next();
				INAStaticListMember iNAStaticListMember = new INAStaticListMember((dramevel.ip.bi.bics.json.api.IJsonObject)memberJson, this);
				// Keyed by the member's own name. getMember and every getMembers variant look
				// members up by this key.
				staticListMembers.put(iNAStaticListMember.getName(), iNAStaticListMember);
			}
		}

		// Chooses its result by the kind of selection. A null selection returns all members or the
		// first maxMembers. A single range returns at most its low member. A component list
		// returns one member per range, or nothing at all. maxMembers is used only in the null
		// case.
		[MethodImpl(MethodImplOptions.NoInlining)]
		[Signature("(Lcom/sap/ip/bi/bics/dataaccess/provider/selector/selection/members/IProviderComponent;I)Ljava/util/List<Lcom/sap/ip/bi/bics/dataaccess/resource/impl/ina/variables/INAStaticListMember;>;")]
		[LineNumberTable(new byte[]
		{
			32, 102, 119, 147, 154, 107, 103, 123, 159, 4,
			136, 102, 103, 121, 105, 124, 127, 4, 101, 232, 59, 232,
			72
		})]
		public override java.util.List getMembers(dramevel.ip.bi.bics.dataaccess.provider.selector.selection.members.IProviderComponent selection, int maxMembers)
		{
			if (selection == null)
			{
				// Zero means no limit. With 5 members, maxMembers 0 or 7 returns all 5, while
				// maxMembers 3 goes on to return the first 3 in option order.
				if (maxMembers == 0 || maxMembers >= staticListMembers.size())
				{
					java.util.ArrayList arrayList = new java.util.ArrayList(staticListMembers.values());
					return arrayList;
				}
				// A subList view over a fresh copy, so later changes to the map do not affect it.
				// A negative maxMembers makes subList throw.
				return new java.util.ArrayList(staticListMembers.values()).subList(0, maxMembers);
			}
			// Only the range's low value is used; its high value is not read. If the low name is
			// unknown, the result is an empty list.
			if (selection is dramevel.ip.bi.bics.dataaccess.resource.impl.ina.queryview.selection.INARange)
			{
				dramevel.ip.bi.bics.dataaccess.resource.impl.ina.queryview.selection.INARange insertRange = (dramevel.ip.bi.bics.dataaccess.resource.impl.ina.queryview.selection.INARange)selection;
				if (staticListMembers.containsKey(insertRange.getLow().getName()))
				{
					return java.util.Collections.singletonList((INAStaticListMember)staticListMembers.get(insertRange.getLow().getName()));
				}
				return java.util.Collections.emptyList();
			}
			// Any selection that is neither null nor an INARange is cast to INAComponentList, and
			// every component is cast to INARange. Any other type throws at the cast.
			java.util.ArrayList arrayList2 = new java.util.ArrayList();
			dramevel.ip.bi.bics.dataaccess.resource.impl.ina.queryview.selection.INAComponentList list = (dramevel.ip.bi.bics.dataaccess.resource.impl.ina.queryview.selection.INAComponentList)selection;
			java.util.Iterator iterator = list.iterator();
			while (iterator.hasNext())
			{
				dramevel.ip.bi.bics.dataaccess.resource.impl.ina.queryview.selection.INAComponent item = (dramevel.ip.bi.bics.dataaccess.resource.impl.ina.queryview.selection.INAComponent)iterator.next();
				dramevel.ip.bi.bics.dataaccess.resource.impl.ina.queryview.selection.INARange iNARange = (dramevel.ip.bi.bics.dataaccess.resource.impl.ina.queryview.selection.INARange)item;
				if (staticListMembers.containsKey(iNARange.getLow().getName()))
				{
					arrayList2.add((INAStaticListMember)staticListMembers.get(iNARange.getLow().getName()));
					continue;
				}
				// All or nothing: one unknown name discards the matches found so far. For example,
				// for the list [A, X] where X is unknown, the result is empty rather than [A].
				return java.util.Collections.emptyList();
			}
			return arrayList2;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(133)]
		public override string getName()
		{
			return staticListVariable.getName();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(67)]
		public override dramevel.ip.bi.bics.dataaccess.provider.selector.IProviderInfoObjectMember getMember(string name)
		{
			// Map lookup by exact name. It returns null when no option has that name.
			return (dramevel.ip.bi.bics.dataaccess.provider.selector.IProviderInfoObjectMember)staticListMembers.get(name);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(72)]
		[Signature("(I)Ljava/util/List<Lcom/sap/ip/bi/bics/dataaccess/resource/impl/ina/variables/INAStaticListMember;>;")]
		public override java.util.List getMembers(int maxMembers)
		{
			// Same as getMembers(null, maxMembers): all members, or the first maxMembers in option
			// order.
			return getMembers(null, maxMembers);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(77)]
		[Signature("(Lcom/sap/ip/bi/bics/dataaccess/provider/selector/selection/members/IProviderComponent;)Ljava/util/List<Lcom/sap/ip/bi/bics/dataaccess/resource/impl/ina/variables/INAStaticListMember;>;")]
		public override java.util.List getMembers(dramevel.ip.bi.bics.dataaccess.provider.selector.selection.members.IProviderComponent selection)
		{
			// Passes 0, so a null selection yields every member with no limit.
			return getMembers(selection, 0);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[]
		{
			60,
			107,
			145
		})]
		public override dramevel.ip.bi.bics.dataaccess.provider.selector.selection.members.IProviderSelectionCapabilities getSelectionStateCapabilities()
		{
			// Lazy creation. It is not synchronized, so concurrent first calls may each create an
			// instance.
			if (selectionStateCapabilities == null)
			{
				selectionStateCapabilities = new dramevel.ip.bi.bics.dataaccess.resource.impl.ina.queryview.selection.INAStaticListVariableSelectionCapabilities(multipleValueSupport);
			}
			return selectionStateCapabilities;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(118)]
		public override dramevel.ip.bi.@base.application.@base.ValueType getMemberValueType()
		{
			return dramevel.ip.bi.@base.application.@base.ValueType.STRING;
		}

		public override bool haveMembersText()
		{
			return true;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(128)]
		public override string getBaseInfoObjectName()
		{
			return getName();
		}

		public override bool hasAlternativeName()
		{
			return false;
		}

		public override string getAlternativeName()
		{
			return null;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(148)]
		public override string getText()
		{
			return staticListVariable.getText();
		}

		public virtual dramevel.ip.bi.bics.dataaccess.provider.metadata.IProviderMdCharacteristic getBaseMdCharacteristic()
		{
			return null;
		}

		public virtual bool isSharedCharacteristic()
		{
			return false;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(163)]
		public override bool supports(dramevel.ip.bi.bics.dataaccess.provider.@base.CapabilityBase capability)
		{
			// True for MEMBER_ACCESS_SORTING, added in the constructor, and for whatever the base
			// class put in capabilities.
			return capabilities.contains(capability);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(168)]
		public override java.util.List getSupportedCapabilities()
		{
			// Returns an immutable empty list. It does not read the capabilities collection that
			// supports() checks.
			return java.util.Collections.emptyList();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[]
		{
			123,
			102,
			115,
			109,
			102,
			232,
			61,
			232,
			70
		})]
		public override java.util.List getMembers(java.util.List names)
		{
			java.util.ArrayList arrayList = new java.util.ArrayList();
			java.util.Iterator iterator = names.iterator();
			while (iterator.hasNext())
			{
				object name = iterator.next();
				dramevel.ip.bi.bics.dataaccess.provider.selector.IProviderInfoObjectMember member = getMember((string)name);
				if (member != null)
				{
					arrayList.add(member);
				}
			}
			return arrayList;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(185)]
		public override java.util.List getMembers()
		{
			return getMembers(null, 0);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(190)]
		public override java.util.List getMembers(dramevel.ip.bi.bics.dataaccess.provider.selector.selection.IProviderSelection spaceRestriction, dramevel.ip.bi.bics.dataaccess.provider.selector.selection.members.IProviderComponent searchSelection)
		{
			throw java.lang.Throwable.__unmap(new java.lang.UnsupportedOperationException());
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(195)]
		public override java.util.List getMembers(dramevel.ip.bi.bics.dataaccess.provider.selector.selection.IProviderSelection spaceRestriction, dramevel.ip.bi.bics.dataaccess.provider.selector.selection.members.IProviderComponent searchSelection, int maxMembers)
		{
			throw java.lang.Throwable.__unmap(new java.lang.UnsupportedOperationException());
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[]
		{
			160,
			86,
			107,
			145
		})]
		public override dramevel.ip.bi.bics.dataaccess.provider.selector.selection.members.IProviderSelectionCapabilities getMemberAccessSelectionCapabilities()
		{
			// Lazy creation, the same as getSelectionStateCapabilities, but into its own field.
			if (memberAccessCapabilities == null)
			{
				memberAccessCapabilities = new dramevel.ip.bi.bics.dataaccess.resource.impl.ina.queryview.selection.INAStaticListVariableSelectionCapabilities(multipleValueSupport);
			}
			return memberAccessCapabilities;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(208)]
		public override bool isCompatible(dramevel.ip.bi.bics.dataaccess.provider.selector.IProviderInfoObject other)
		{
			return java.lang.String.instancehelper_equals(other.getName(), getName());
		}

		public override bool supportsLiterals()
		{
			return false;
		}

		public override bool isStructure()
		{
			return false;
		}

		public override string getInaName()
		{
			return null;
		}

		protected internal override bool supportsSpecialMembers()
		{
			return false;
		}

		// Events are ignored; this object keeps no state that an event would change.
		public override void onEvent(dramevel.ip.bi.@base.@event.IEvent @event)
		{
		}

		// Returns the shared immutable list, so callers cannot add modes to it.
		[Signature("()Ljava/util/List<+Lcom/sap/ip/bi/bics/dataaccess/consumer/selector/IMemberAccessMode;>;")]
		public virtual java.util.List getMemberAccessModes()
		{
			return memberAccessMode;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(243)]
		public virtual dramevel.ip.bi.bics.dataaccess.consumer.selector.IMemberAccessMode getDefaultMemberAccessMode()
		{
			return (dramevel.ip.bi.bics.dataaccess.consumer.selector.IMemberAccessMode)memberAccessMode.get(0);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(248)]
		public virtual dramevel.ip.bi.bics.dataaccess.consumer.selector.IMemberAccessMode getMemberAccessMode()
		{
			return (dramevel.ip.bi.bics.dataaccess.consumer.selector.IMemberAccessMode)memberAccessMode.get(0);
		}

		// The argument is ignored, so getMemberAccessMode keeps returning master data.
		public virtual void setMemberAccessMode(dramevel.ip.bi.bics.dataaccess.consumer.selector.IMemberAccessMode mode)
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(1)]
		[Modifiers(Modifiers.Public | Modifiers.Bridge | Modifiers.Synthetic)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		dramevel.ip.bi.bics.dataaccess.provider.queryview.IProviderQueryView IINAVariableCharacteristic.getQueryView()
		{
			return base.getQueryView();
		}

		[IKVM.Attributes.HideFromJava]
		static INAStaticListVariableCharacteristic()
		{
			dramevel.ip.bi.bics.dataaccess.resource.impl.ina.queryview.INAInfoObject.ud();
		}

		[IKVM.Attributes.HideFromJava]
		dramevel.ip.bi.bics.dataaccess.provider.selector.selection.members.IProviderComponentList dramevel.ip.bi.bics.dataaccess.provider.selector.optional.IProviderMemberAccessSupport.createSelectionComponentList()
		{
			// Through this, the call resolves to the class's own accessible method of the same
			// name, not back into this explicit implementation.
			return this.createSelectionComponentList();
		}

		[IKVM.Attributes.HideFromJava]
		dramevel.ip.bi.bics.dataaccess.provider.selector.optional.IProviderLiteralMember dramevel.ip.bi.bics.dataaccess.provider.selector.optional.IProviderMemberAccessSupport.createPresentationLiteralMember()
		{
			return this.createPresentationLiteralMember();
		}
	}
}
