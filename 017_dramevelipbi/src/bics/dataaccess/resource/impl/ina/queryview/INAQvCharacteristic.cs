/*
 * Models one dimension of an INA query view as a characteristic, filled from its JSON metadata and
 * the list of dimensions it belongs to. The main constructor reads the name, description and value
 * types of key and text, then sets up the member access modes, posted values first and master data
 * second. Attributes, sortings, selection capabilities and the special members (null, empty,
 * result, overall result) are each built on first request and then reused. Member reads go through
 * getMembers, which sends a members request in the current access mode and turns the dimension
 * entry of the reply into members through the shared member cache.
 */
using System.Runtime.CompilerServices;
using IKVM.Attributes;
using dramevel.ip.bi.@base.application.@base;
using dramevel.ip.bi.@base.application.@base.impl;
using dramevel.ip.bi.@base.@event;
using dramevel.ip.bi.bics.dataaccess.@base.constants;
using EventTypes = dramevel.ip.bi.bics.dataaccess.@base.constants.EventTypes;
using Sorting = dramevel.ip.bi.bics.dataaccess.@base.constants.Sorting;
using dramevel.ip.bi.bics.dataaccess.consumer.impl.selector;
using dramevel.ip.bi.bics.dataaccess.consumer.queryview;
using dramevel.ip.bi.bics.dataaccess.consumer.selector;
using dramevel.ip.bi.bics.dataaccess.provider.metadata.optional;
using dramevel.ip.bi.bics.dataaccess.provider.queryview;
using dramevel.ip.bi.bics.dataaccess.provider.queryview.optional;
using dramevel.ip.bi.bics.dataaccess.provider.queryview.optional.hierarchy;
using dramevel.ip.bi.bics.dataaccess.provider.selector;
using dramevel.ip.bi.bics.dataaccess.provider.selector.optional;
using dramevel.ip.bi.bics.dataaccess.provider.selector.selection;
using dramevel.ip.bi.bics.dataaccess.provider.selector.selection.members;
using dramevel.ip.bi.bics.dataaccess.resource.impl.ina.hierarchy;
using dramevel.ip.bi.bics.dataaccess.resource.impl.ina.queryview.selection;
using dramevel.ip.bi.bics.dataaccess.resource.impl.ina.util;
using dramevel.ip.bi.bics.json.api;
using dramevel.ip.bi.bics.service.model.impl.request;

namespace dramevel.ip.bi.bics.dataaccess.resource.impl.ina.queryview
{
	/// <summary>
	/// A characteristic of an INA query view: one dimension of the query, read from its JSON
	/// metadata, with its display attributes and member access through members requests.
	/// </summary>
	[Implements(new string[] {
		"dramevel.ip.bi.bics.dataaccess.provider.queryview.optional.IProviderQvAttributeContainer",
		"dramevel.ip.bi.bics.dataaccess.provider.selector.optional.IProviderMemberAccessModeSupport" })]
	public class INAQvCharacteristic : INAQvAbstractCharacteristic, IProviderQvAttributeContainer, IProviderAttributeContainer, IProviderMdAttributeContainer, IProviderMemberAccessModeSupport
	{
		/// <summary>
		/// The dimensions (INADimension) the characteristic belongs to; the first one holds its
		/// attributes.
		/// </summary>
		[Signature("Ljava/util/List<Lcom/sap/ip/bi/bics/dataaccess/resource/impl/ina/queryview/INADimension;>;")]
		protected internal java.util.List dimensions;

		protected internal IJsonObject jsonObject;

		protected internal bool hasText;

		protected internal IMemberAccessMode memberAccessMode;

		protected internal INAQvCharacteristicSelectionCapabilities selectionCapabilities;

		protected internal INAQvCharacteristicSelectionCapabilities selectionStateCapabilities;

		private java.util.List attributes;

		private IModifiableList memberAccessAttributes;

		private IModifiableList resultSetAttributes;

		private INAQvSorting resultSetSorting;

		private INAQvCharacteristicMemberResult resultMember;

		private INAQvCharacteristicMemberResult overallResultMember;

		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		public static void ClassInit()
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		public static void uf()
		{
		}

		[Signature("(Lcom/sap/ip/bi/bics/dataaccess/resource/impl/ina/queryview/INAQueryView;Ljava/util/List<Lcom/sap/ip/bi/bics/dataaccess/resource/impl/ina/queryview/INADimension;>;Lcom/sap/ip/bi/bics/json/api/IJsonObject;)V")]
		public INAQvCharacteristic(INAQueryView queryView, java.util.List dimensions, IJsonObject json) : base(queryView, json)
		{
			this.dimensions = dimensions;
			this.jsonObject = json;
			this.name = json.getString("Name");
			this.text = json.getString("Description");
			// Every characteristic built from JSON starts drillable; removeDrillDownCapability is
			// the only place here that takes this back.
			this.capabilities.add(ProviderQvCharacteristicCapability.DRILL_DOWN);
			// The value types come from the key and text entries of the dimension's attributes;
			// an attribute's own JSON carries its data type itself.
			IJsonObject keyJson = json.has("Attributes") ? json.getJSONArray("Attributes").getJSONObjectWithEntry("Name", keyAttribute) : json;
			// The lookup can return null when no attribute carries the key attribute's name, and
			// the entry may lack a data type; in both cases memberValueType keeps whatever value
			// it already had.
			if (keyJson != null && keyJson.has("DataType"))
			{
				memberValueType = INAConverter.convertMemberSQLTypeToBics(keyJson.getString("DataType"));
			}
			if (textAttribute != null)
			{
				// hasText is set as soon as a text attribute is named, even when its data type
				// cannot be found, so haveMembersText can be true while textAttributeValueType
				// stays unset.
				hasText = true;
				// Without an "Attributes" array the text data type is not looked up at all, unlike
				// the key, which falls back to the characteristic's own JSON.
				IJsonObject textJson = json.has("Attributes") ? json.getJSONArray("Attributes").getJSONObjectWithEntry("Name", textAttribute) : null;
				if (textJson != null && textJson.has("DataType"))
				{
					textAttributeValueType = INAConverter.convertMemberSQLTypeToBics(textJson.getString("DataType"));
				}
			}
			initMemberAccessModes();
		}

		/// <summary>
		/// A characteristic that takes its name from another info object, such as a node type.
		/// </summary>
		protected internal INAQvCharacteristic(INAQueryView queryView, string name) : base(queryView)
		{
			// Built this way the characteristic has no dimensions and no JSON, so getMdDimension
			// and getFilterCapability return null and getAttributes stays empty.
			this.name = name;
			this.dimensions = new java.util.ArrayList();
			initMemberAccessModes();
		}

		// Posted values is the default; master data is the alternative. The INA read modes are
		// "Booked" and "Master".
		protected internal virtual void initMemberAccessModes()
		{
			this.memberAccessModes = ModifiableList.createModifiableList(getSessionAnchor(), 2);
			// The insertion order matters: getDefaultMemberAccessMode returns element 0, so posted
			// values must be added first.
			this.memberAccessModes.add(AccessMode.MODE_POSTED_VALUES);
			this.memberAccessModes.add(AccessMode.MODE_MASTER_DATA);
			// The current mode starts equal to the default; setMemberAccessMode replaces it with
			// any mode passed in and does not check it against this list.
			this.memberAccessMode = AccessMode.MODE_POSTED_VALUES;
		}

		public virtual java.util.List getMemberAccessModes()
		{
			return this.memberAccessModes;
		}

		public virtual IMemberAccessMode getDefaultMemberAccessMode()
		{
			return (IMemberAccessMode)this.memberAccessModes.get(0);
		}

		public virtual IMemberAccessMode getMemberAccessMode()
		{
			return this.memberAccessMode;
		}

		public virtual void setMemberAccessMode(IMemberAccessMode mode)
		{
			this.memberAccessMode = mode;
		}

		public virtual INADimension getMdDimension()
		{
			// Returns null for a characteristic built from a name only, whose dimension list is
			// empty.
			return this.dimensions.isEmpty() ? null : (INADimension)this.dimensions.get(0);
		}

		/// <summary>
		/// The dimension whose hierarchies for this characteristic include the given one; the
		/// first dimension when none does.
		/// </summary>
		public virtual INADimension getMdDimension(INAMdHierarchy hierarchy)
		{
			java.util.Iterator iterator = this.dimensions.iterator();
			while (iterator.hasNext())
			{
				INADimension dimension = (INADimension)iterator.next();
				IJsonArray hierarchies = dimension.getCharacteristicHierarchies(getName());
				// A null hierarchy never matches, so the loop runs through and the first dimension
				// is returned; for example, if hierarchy H is listed only under the second
				// dimension, that second dimension is returned.
				if (hierarchy != null && hierarchies != null && hierarchies.getJSONObjectWithEntry("Name", hierarchy.getName()) != null)
				{
					return dimension;
				}
			}
			return getMdDimension();
		}

		public virtual IJsonObject getFilterCapability()
		{
			// Null for characteristics created without JSON; otherwise whatever the
			// "FilterCapability" entry holds.
			return this.jsonObject == null ? null : this.jsonObject.getJSONObject("FilterCapability");
		}

		public virtual void removeDrillDownCapability()
		{
			this.capabilities.remove(ProviderQvCharacteristicCapability.DRILL_DOWN);
		}

		public virtual void setSupportsSelectionState(bool supportsSelectionState)
		{
			this.uc = supportsSelectionState;
		}

		public override bool haveMembersText()
		{
			return this.hasText;
		}

		public override bool isStructure()
		{
			return false;
		}

		protected internal override bool supportsSpecialMembers()
		{
			return true;
		}

		// Attributes are read once from the display attributes of the dimensions. An attribute
		// is itself a characteristic but has no attributes of its own.
		[Signature("()Ljava/util/List<Lcom/sap/ip/bi/bics/dataaccess/resource/impl/ina/queryview/INAQvAttribute;>;")]
		public virtual java.util.List getAttributes()
		{
			if (this.attributes == null)
			{
				this.attributes = new java.util.ArrayList();
				// An attribute gets the cached empty list, so asking an attribute for its
				// attributes never recurses into building further attributes.
				if (!(this is INAQvAttribute))
				{
					java.util.Iterator iterator = this.dimensions.iterator();
					while (iterator.hasNext())
					{
						INADimension dimension = (INADimension)iterator.next();
						java.util.Iterator attributeIterator = dimension.getDisplayAttributes().iterator();
						while (attributeIterator.hasNext())
						{
							IJsonObject attributeJson = (IJsonObject)attributeIterator.next();
							// Attributes of every dimension are appended in dimension order; the
							// list is filled only once, so dimensions added to the list later are
							// not picked up.
							this.attributes.add(new INAQvAttribute(getQueryView(), dimension, attributeJson, dimension.getDimensionAttributes()));
						}
					}
				}
			}
			return this.attributes;
		}

		public virtual INAQvAttribute getAttribute(string name)
		{
			java.util.Iterator iterator = getAttributes().iterator();
			while (iterator.hasNext())
			{
				INAQvAttribute attribute = (INAQvAttribute)iterator.next();
				// Names are compared exactly; with the same name in two dimensions, the attribute
				// of the earlier dimension wins, and null is returned when none matches.
				if (java.lang.String.instancehelper_equals(attribute.getName(), name))
				{
					return attribute;
				}
			}
			return null;
		}

		IProviderAttribute IProviderAttributeContainer.getAttribute(string name)
		{
			return getAttribute(name);
		}

		public virtual java.util.List getMdAttributes()
		{
			return getAttributes();
		}

		public virtual java.util.List getMemberAccessAttributes()
		{
			if (this.memberAccessAttributes == null)
			{
				// The same list is handed out on each call, and getMembers passes it on, so
				// attributes added to it by callers get their values read into the members of
				// later member reads.
				this.memberAccessAttributes = ModifiableList.createModifiableList(getSessionAnchor());
			}
			return this.memberAccessAttributes;
		}

		public virtual java.util.List getResultSetAttributes()
		{
			if (this.resultSetAttributes == null)
			{
				this.resultSetAttributes = ModifiableList.createModifiableList(getSessionAnchor());
			}
			return this.resultSetAttributes;
		}

		public override IProviderQvHierarchy getHierarchy()
		{
			return null;
		}

		public override IProviderQvSorting getResultSetSorting()
		{
			if (this.resultSetSorting == null)
			{
				this.resultSetSorting = new INAQvSorting(this, Sorting.Type.MEMBERS, PresentationType.RESULT_SET);
				// The listener is registered only when the sorting is created, so this
				// characteristic is added once and not on every call.
				this.resultSetSorting.registerEventListener(EventTypes.STATE_CHANGED, this);
			}
			return this.resultSetSorting;
		}

		public override bool supportsResultSetAccessModes()
		{
			return true;
		}

		public override java.util.List getResultSetAccessModes()
		{
			// Result set and member access share one list of modes, so changes to it affect both.
			return getMemberAccessModes();
		}

		public override IQvResultSetAccessMode getDefaultResultSetAccessMode()
		{
			// The result set default is fixed to posted values rather than read from element 0 of
			// the mode list.
			return AccessMode.MODE_POSTED_VALUES;
		}

		public override IQvResultSetAccessMode getResultSetAccessMode()
		{
			return this.resultSetAccessMode;
		}

		public override void setResultSetAccessMode(IQvResultSetAccessMode mode)
		{
			this.resultSetAccessMode = mode;
		}

		public override IProviderSelectionCapabilities getMemberAccessSelectionCapabilities()
		{
			if (this.selectionCapabilities == null)
			{
				// Member access and selection state each get their own capabilities object, told
				// apart by the capability mode, and each is created once.
				this.selectionCapabilities = new INAQvCharacteristicSelectionCapabilities(this, CapabilityMode.MEMBERACCESS);
			}
			return this.selectionCapabilities;
		}

		public override IProviderSelectionCapabilities getSelectionStateCapabilities()
		{
			if (this.selectionStateCapabilities == null)
			{
				this.selectionStateCapabilities = new INAQvCharacteristicSelectionCapabilities(this, CapabilityMode.SELECTION);
			}
			return this.selectionStateCapabilities;
		}

		internal virtual INAQvCharacteristicMember createNullMember()
		{
			return new INAQvNullCharacteristicMember(this);
		}

		internal virtual INAQvCharacteristicMember createEmptyMember()
		{
			return new INAQvEmptyCharacteristicMember(this);
		}

		public new virtual INAQvCharacteristicMember getNullMember()
		{
			if (this.nullMember == null)
			{
				// Creation goes through createNullMember, so a subclass that overrides it controls
				// the type of the null member, which is then kept.
				this.nullMember = createNullMember();
			}
			return this.nullMember;
		}

		public new virtual INAQvCharacteristicMember getEmptyMember()
		{
			if (this.emptyMember == null)
			{
				this.emptyMember = createEmptyMember();
			}
			return this.emptyMember;
		}

		[Modifiers(Modifiers.Public | Modifiers.Bridge | Modifiers.Synthetic)]
		[NameSig("getEmptyMember", "()Ldramevel.ip.bi.bics.dataaccess.provider.selector.IProviderInfoObjectMember;")]
		public override IProviderInfoObjectMember __n4ea42f658bb8558701993f92()
		{
			// Returns the same cached instance as getEmptyMember, typed as
			// IProviderInfoObjectMember for callers that use the base signature.
			return getEmptyMember();
		}

		[Modifiers(Modifiers.Public | Modifiers.Bridge | Modifiers.Synthetic)]
		[NameSig("getNullMember", "()Ldramevel.ip.bi.bics.dataaccess.provider.selector.IProviderInfoObjectMember;")]
		public override IProviderInfoObjectMember __ne67d20c0ad4e2a0b8d61a64d()
		{
			return getNullMember();
		}

		/// <summary>
		/// The total member of a result row: "OVERALL RESULT" for the grand total, any other name
		/// for a result. Each is created once.
		/// </summary>
		public virtual INAQvCharacteristicMemberResult getResultMember(string name, int memberType)
		{
			// The comparison is exact and case-sensitive; a null or any other name, such as
			// "RESULT", shares the single result member, and memberType takes no part in the
			// choice.
			if (java.lang.String.instancehelper_equals("OVERALL RESULT", name))
			{
				if (this.overallResultMember == null)
				{
					this.overallResultMember = new INAQvCharacteristicMemberResult(this, INAQvCharacteristicMemberResult.Type.OVERALL_RESULT);
				}
				return this.overallResultMember;
			}
			if (this.resultMember == null)
			{
				this.resultMember = new INAQvCharacteristicMemberResult(this, INAQvCharacteristicMemberResult.Type.RESULT);
			}
			return this.resultMember;
		}

		/// <summary>
		/// Sends one members request and returns the entry of this characteristic in its reply.
		/// </summary>
		protected internal virtual IJsonObject sendMembersRequest(IProviderComponent selection, int maxMembers, IMemberAccessMode accessMode, bool useVariableRestrictions)
		{
			// The request carries this characteristic, the selection, the limit and the access
			// mode; the caller's mode, not necessarily the current one, decides what is read.
			MembersRequest request = new MembersRequest(this, maxMembers, selection, accessMode, useVariableRestrictions);
			return request.getMembers();
		}

		/// <summary>
		/// Builds the members from the dimension entry of a reply: the key, text and attribute
		/// values stand at the same index. Members already cached are reused.
		/// </summary>
		[Signature("(Lcom/sap/ip/bi/bics/json/api/IJsonObject;Ljava/util/List<Lcom/sap/ip/bi/bics/dataaccess/resource/impl/ina/queryview/INAQvAttribute;>;Lcom/sap/ip/bi/bics/dataaccess/resource/impl/ina/queryview/INAQueryView;)Lcom/sap/ip/bi/base/application/base/IModifiableList;")]
		public virtual IModifiableList createMembersFromDimensionJSON(IJsonObject dimensionEntry, java.util.List attributes, INAQueryView queryView)
		{
			IModifiableListBase members = ModifiableList.createModifiableList(getSessionAnchor());
			if (dimensionEntry == null || !dimensionEntry.has("Attributes"))
			{
				// A missing reply entry or one without attributes gives an empty list rather than
				// an exception.
				return members;
			}
			IJsonArray attributesJson = dimensionEntry.getJSONArray("Attributes");
			IJsonArray keyValues = JSONUtil.getExistingJSONObjectWithEntry(attributesJson, "Name", getKeyAttributeInQuery(queryView)).getJSONArray("Values");
			IJsonArray textValues = null;
			if (haveMembersText())
			{
				IJsonObject textJson = attributesJson.getJSONObjectWithEntry("Name", getTextAttributeInQuery(queryView));
				// When the text attribute is absent from the reply, textValues stays null and each
				// member's text falls back to its key.
				textValues = textJson != null ? textJson.getJSONArray("Values") : null;
			}
			for (int index = 0; index < keyValues.length(); index++)
			{
				// The key is converted with the member value type before the cache lookup, so the
				// cache holds converted keys.
				string key = convertDateBasedKeys(getMemberValueType(), keyValues.getString(index));
				string memberText = textValues != null ? textValues.getString(index) : key;
				// Cached members are reused: if the reply holds "A" and "B" with texts "Alpha" and
				// "Beta", and "A" was read before, the old "A" object is returned and only "B" is
				// created and cached.
				INAQvCharacteristicMember member = (INAQvCharacteristicMember)getMemberCache().get(key);
				if (member == null)
				{
					// A null or empty key maps to the one shared empty member, which is then
					// cached as well.
					member = key == null || key.Length == 0 ? getEmptyMember() : new INAQvCharacteristicMember(this, key, memberText, 0);
					addMemberToCache(member);
				}
				if (attributes != null)
				{
					// Attribute values are taken at the same index as the key, and they are added
					// to reused members too, so a cached member gets the values of the latest
					// reply.
					member.addAttributes(attributes, attributesJson, index);
				}
				// A key that occurs twice in the reply puts the same member object into the list
				// twice.
				members.add(member);
			}
			return members;
		}

		public override java.util.List getMembers()
		{
			// -1 is passed as the limit whenever the caller gives none, and a null selection reads
			// members without a search restriction.
			return getMembers((IProviderComponent)null, -1);
		}

		public override java.util.List getMembers(int maxMembers)
		{
			return getMembers((IProviderComponent)null, maxMembers);
		}

		public override java.util.List getMembers(IProviderComponent selection)
		{
			return getMembers(selection, -1);
		}

		public override java.util.List getMembers(IProviderComponent selection, int maxMembers)
		{
			// Variable restrictions are always requested here, and the current member access mode
			// decides what is read.
			IJsonObject dimensionEntry = sendMembersRequest(selection, maxMembers, getMemberAccessMode(), true);
			return createMembersFromDimensionJSON(dimensionEntry, getMemberAccessAttributes(), getQueryView());
		}

		public override java.util.List getMembers(IProviderSelection spaceRestriction, IProviderComponent searchSelection)
		{
			return getMembers(spaceRestriction, searchSelection, -1);
		}

		// The selection space restriction is already part of the query view the request is
		// built from, so only the search selection is sent.
		public override java.util.List getMembers(IProviderSelection spaceRestriction, IProviderComponent searchSelection, int maxMembers)
		{
			return getMembers(searchSelection, maxMembers);
		}

		[Signature("(Ljava/util/List<Ljava/lang/String;>;)Ljava/util/List<Lcom/sap/ip/bi/bics/dataaccess/provider/selector/IProviderInfoObjectMember;>;")]
		public override java.util.List getMembers(java.util.List names)
		{
			java.util.ArrayList found = new java.util.ArrayList();
			INAComponentList selection = null;
			java.util.Iterator iterator = names.iterator();
			while (iterator.hasNext())
			{
				string name = (string)iterator.next();
				// Cached members are collected directly; only names missing from the cache go into
				// the request.
				IProviderInfoObjectMember member = ignoreCache() ? null : getCachedMember(name, Presentation.DISPLAY_KEY);
				if (member != null)
				{
					found.add(member);
					continue;
				}
				if (selection == null)
				{
					// One characteristic selection is created lazily and collects a single-member
					// range per missing name, so all missing names go out in one request and none
					// when all are cached.
					selection = (INAComponentList)createSelectionComponent(Selection.ComponentType.CHARACTERISTIC_SELECTION);
				}
				INARange range = new INARange(this, Selection.ComponentType.SINGLE_MEMBER);
				// The temporary member uses the name as both key and text; it only carries the
				// value of the range.
				range.set(new INAQvCharacteristicMember(this, name, name));
				selection.add(range);
			}
			if (selection != null)
			{
				// Members read from the server are appended after the cached ones, so the result
				// need not follow the order of names, and names the server does not know are
				// simply absent.
				found.addAll(getMembers(selection, -1));
			}
			return found;
		}

		/// <summary>
		/// Whether members are read from the server even when they are cached.
		/// </summary>
		protected internal virtual bool ignoreCache()
		{
			// This implementation always uses the cache; a subclass returning true makes getMember
			// and getMembers by name read every name from the server.
			return false;
		}

		public override IProviderInfoObjectMember getMember(string name)
		{
			IProviderInfoObjectMember member = ignoreCache() ? null : getCachedMember(name, Presentation.DISPLAY_KEY);
			if (member != null)
			{
				return member;
			}
			// The cache is checked a second time inside getMembers by name; when the name is
			// cached the first check already returned it.
			java.util.List members = getMembers(java.util.Collections.singletonList(name));
			// Only the first member of the reply is returned, and null when the server finds none.
			return members.isEmpty() ? null : (IProviderInfoObjectMember)members.get(0);
		}
	}
}
