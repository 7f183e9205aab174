/*
 * Models one characteristic of a query view and turns it into the JSON dimension and
 * blending-mapping objects of a query request. The metadata constructor reads the dimension type
 * and, when hierarchies exist, the hierarchy key, display-key and text attribute names, building
 * bracketed defaults from the key attribute when the metadata gives none. Three alias maps keyed
 * by query view record the name, key attribute and text attribute this characteristic has in other
 * queries, and the getXxxInQuery lookups fall back to the plain values when no alias exists.
 * createDimension combines sorting, hierarchy, attributes, visibility and result layout into one
 * dimension object. Visibility setters raise STATE_CHANGED so listeners can react.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using IKVM.Attributes;
using dramevel.ip.bi.@base.application.@base;
using dramevel.ip.bi.@base.application.@base.impl;
using dramevel.ip.bi.@base.@event;
using dramevel.ip.bi.bics.dataaccess.consumer.impl.selector;
using dramevel.ip.bi.bics.dataaccess.consumer.queryview;
using dramevel.ip.bi.bics.dataaccess.provider.@base;
using dramevel.ip.bi.bics.dataaccess.provider.metadata;
using dramevel.ip.bi.bics.dataaccess.provider.metadata.optional;
using dramevel.ip.bi.bics.dataaccess.provider.queryview;
using dramevel.ip.bi.bics.dataaccess.provider.queryview.optional;
using dramevel.ip.bi.bics.dataaccess.provider.queryview.optional.hierarchy;
using dramevel.ip.bi.bics.dataaccess.provider.selector;
using dramevel.ip.bi.bics.dataaccess.provider.selector.optional;
using dramevel.ip.bi.bics.dataaccess.provider.selector.optional.hierarchy;
using dramevel.ip.bi.bics.dataaccess.provider.selector.selection;
using dramevel.ip.bi.bics.json.api;
using dramevel.ip.bi.bics.service.connection.ina.impl;
using dramevel.ip.bi.bics.dataaccess.provider.queryview.optional.blending;
using dramevel.ip.bi.bics.dataaccess.provider.selector.selection.members;
using dramevel.ip.bi.bics.dataaccess.resource.impl.ina.queryview.resultset;
using dramevel.ip.bi.bics.dataaccess.resource.impl.ina.queryview.blending;
using dramevel.ip.bi.bics.dataaccess.resource.impl.ina.queryview.hierarchy;
using dramevel.ip.bi.bics.dataaccess.resource.impl.ina.constants;
using dramevel.ip.bi.bics.dataaccess.@base.constants;
using EventTypes = dramevel.ip.bi.bics.dataaccess.@base.constants.EventTypes;
using Sorting = dramevel.ip.bi.bics.dataaccess.@base.constants.Sorting;

namespace dramevel.ip.bi.bics.dataaccess.resource.impl.ina.queryview
{
	/// <summary>
	/// Subclasses supply the hierarchy, the sorting and the result-set access modes through the
	/// abstract members below; naming, aliasing, visibility and JSON serialization are shared here.
	/// </summary>
	[ImplementsAttribute(new string[]{@"dramevel.ip.bi.bics.dataaccess.provider.queryview.optional.IProviderQvSortingCharacteristic", @"dramevel.ip.bi.bics.dataaccess.provider.queryview.IProviderQvCharacteristic", @"dramevel.ip.bi.bics.dataaccess.provider.queryview.optional.IProviderQvPresentationSupport", @"dramevel.ip.bi.bics.dataaccess.provider.queryview.optional.blending.IProviderBlendedQvCharacteristic", @"dramevel.ip.bi.bics.dataaccess.provider.queryview.optional.IProviderQvResultSetAccessModesProvider"})]
	public abstract class INAQvAbstractCharacteristic : INAInfoObject, IProviderQvSortingCharacteristic, IProviderQvCharacteristic, IProviderCharacteristic, IProviderInfoObject, IProviderMdInfoObject, IObject, IProviderMdCharacteristic, IProviderQvInfoObject, IProviderCapability, IProviderQvPresentationSupport, IProviderPresentationSupport, IProviderMdPresentationSupport, IProviderBlendedQvCharacteristic, IProviderBlendedObjectSourceAccess, IProviderQvResultSetAccessModesProvider
	{
		[HideFromJava]
		static INAQvAbstractCharacteristic()
		{
			INAInfoObject.ud();
		}
		// Both constructors set this to MODE_POSTED_VALUES; createDimension writes ReadMode
		// "Master" only when it equals MODE_MASTER_DATA and "Booked" otherwise.
		protected internal IQvResultSetAccessMode resultSetAccessMode;
		
		// Starts as VISIBLE and serves as the fallback for getConsumerResultVisibility while no
		// consumer override is set.
		private Visibility resultSetVisibility;
		
		// Stays null unless the metadata JSON passed to the constructor contains DimensionType.
		private INAJsonConstants.DimensionType dimensionType;
		
		// These three names are filled only when the metadata has both Attributes and Hierarchies,
		// and stay null otherwise; createDimension uses them in place of the key and text
		// attributes while a hierarchy is active.
		private string hierarchyKey;
		
		private string hierarchyDisplayKey;
		
		private string hierarchyText;
		
		protected internal string text;
		
		// setNameInQuery replaces this with the qualified form "<query name>.<name>" the first
		// time an alias is registered, so getName, getInaName and getBaseInfoObjectName return the
		// qualified form from then on.
		protected internal string name;
		
		// Maps a query view to the name of this characteristic in that query. It stays null until
		// the first setNameInQuery call and then holds the unqualified original name for the
		// owning query view.
		[Signature(@"Ljava/util/HashMap<Lcom/sap/ip/bi/bics/dataaccess/resource/impl/ina/queryview/INAQueryView;Ljava/lang/String;>;")]
		protected internal java.util.HashMap nameAliases;
		
		// Created empty on the first setKeyAttributeInQuery call; unlike the other two maps it is
		// not seeded with the owning query view.
		[Signature(@"Ljava/util/HashMap<Lcom/sap/ip/bi/bics/dataaccess/resource/impl/ina/queryview/INAQueryView;Ljava/lang/String;>;")]
		protected internal java.util.HashMap keyAttributeAliases;
		
		// Seeded with the unqualified text attribute for the owning query view when first created;
		// after that only the first alias given for each query is kept.
		[Signature(@"Ljava/util/HashMap<Lcom/sap/ip/bi/bics/dataaccess/resource/impl/ina/queryview/INAQueryView;Ljava/lang/String;>;")]
		protected internal java.util.HashMap textAttributeAliases;
		
		// Built and cached by getResultSetPresentations on first access.
		[Signature(@"Lcom/sap/ip/bi/base/application/base/IModifiableListBase<Lcom/sap/ip/bi/bics/dataaccess/base/constants/Presentation;>;")]
		private IModifiableListBase resultSetPresentations;
		
		// A null value means no consumer override, and resultSetVisibility then applies.
		private Visibility consumerVisibility;
		
		// createDimension calls this only after INAQvHierarchy.hasActiveHierarchy(this) has
		// returned true.
		public abstract IProviderQvHierarchy getHierarchy();

		[HideFromReflection]
		public abstract IProviderQvSorting getResultSetSorting();

		[HideFromReflection]
		public abstract java.util.List getResultSetAccessModes();

		[HideFromReflection]
		public abstract IQvResultSetAccessMode getDefaultResultSetAccessMode();

		[HideFromReflection]
		public abstract IQvResultSetAccessMode getResultSetAccessMode();

		[HideFromReflection]
		public abstract void setResultSetAccessMode(IQvResultSetAccessMode value);

		[HideFromReflection]
		public abstract bool supportsResultSetAccessModes();
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		protected internal static void ue() {}
		
		public override string getName()
		{
			return name;
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(132)]
		public override INAQueryView getQueryView()
		{
			return base.getQueryView();
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[]{160, 103, 124, 137})]
		public virtual string getNameInQuery(INAQueryView query)
		{
			// Returns the alias registered for the query, or getName when there is none. Example:
			// characteristic "C" in query "Q", then setNameInQuery(Q2, "X"): Q gives "C", Q2 gives
			// "X", and an unregistered query gives the qualified "Q.C".
			if (nameAliases == null || !nameAliases.containsKey(query))
			{
				return getName();
			}
			
			return (string) nameAliases.get(query);
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[]{160, 193, 102, 102, 103, 101, 39, 186, 126, 109, 109, 103, 110, 115})]
		public virtual IJsonObject getMappingDefinition(INABlendedQueryView blendedQuery)
		{
			// Produces {"MappingDefinition":{"Member":{"Name":...}},"AliasName":...}, naming this
			// characteristic as it appears in the source query view directly beneath the blended
			// query.
			IJsonObject mappingDefinition = JsonService.newJsonObject();
			IJsonObject member = JsonService.newJsonObject();
			INAQueryView sourceQueryView = getQueryView();
			
			// Walks down the chain of blending sources from the owning query view and stops at the
			// view whose blending source is blendedQuery, or at the first view that is not a
			// blending source. With a null blendedQuery the loop does not run and the owning view
			// is used.
			while (blendedQuery != null && sourceQueryView.isBlendingSource() && sourceQueryView.getBlendingSource() != blendedQuery)
			{
				sourceQueryView = sourceQueryView.getBlendingSource();
			}
			
			// Structures are named by getInaName, while other characteristics use their alias in
			// the chosen source view.
			string name = !(this is INAQvStructure)?getNameInQuery(sourceQueryView):getInaName();
			
			member.put(@"Name", name);
			mappingDefinition.put(@"Member", member);
			IJsonObject mappingDefinitionJson = JsonService.newJsonObject();
			
			mappingDefinitionJson.put(@"MappingDefinition", mappingDefinition);
			mappingDefinitionJson.put(@"AliasName", sourceQueryView.getQualifiedName());
			return mappingDefinitionJson;
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(177)]
		public override string getInaName()
		{
			return getName();
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[]{160, 110, 124, 137})]
		public virtual string getKeyAttributeInQuery(INAQueryView query)
		{
			// Falls back to getKeyAttribute when no alias is registered for the query, including
			// when the map was never created.
			if (keyAttributeAliases == null || !keyAttributeAliases.containsKey(query))
			{
				return getKeyAttribute();
			}
			
			return (string) keyAttributeAliases.get(query);
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[]{160, 117, 124, 137})]
		public virtual string getTextAttributeInQuery(INAQueryView query)
		{
			// Falls back to getTextAttribute, which is the qualified text attribute once
			// setTextAttributeInQuery has run.
			if (textAttributeAliases == null || !textAttributeAliases.containsKey(query))
			{
				return getTextAttribute();
			}
			
			return (string) textAttributeAliases.get(query);
		}
		
		// createDimension takes its structure branch only when this returns true.
		public override bool isStructure()
		{
			return false;
		}
		
		public virtual string getHierarchyKey()
		{
			return hierarchyKey;
		}
		
		public virtual string getHierarchyText()
		{
			return hierarchyText;
		}
		
		public virtual string getHierarchyDisplayKey()
		{
			return hierarchyDisplayKey;
		}
		
		public virtual bool isBlended()
		{
			return false;
		}
		
		// The consumer override wins whenever it is non-null; otherwise the result-set visibility
		// set through setResultVisibility applies.
		public virtual Visibility getConsumerResultVisibility()
		{
			if (consumerVisibility == null)
			{
				return resultSetVisibility;
			}
			
			return consumerVisibility;
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[]{160, 176, 107, 146, 107, 113, 101, 177})]
		[Signature(@"()Lcom/sap/ip/bi/base/application/base/IModifiableListBase<Lcom/sap/ip/bi/bics/dataaccess/base/constants/Presentation;>;")]
		public virtual IModifiableListBase getResultSetPresentations()
		{
			
			// The first call creates a list with a capacity argument of 2 and one entry: TEXT when
			// members have text, DISPLAY_KEY otherwise. The list is cached, so later changes to
			// haveMembersText do not alter it.
			if (resultSetPresentations == null)
			{
				resultSetPresentations = ModifiableList.createModifiableList(((INAInfoObject) this).getSessionAnchor(), 2);
				
				if (haveMembersText())
				{
					((IModifiableList) resultSetPresentations).add(Presentation.TEXT);
				}
				else
				{
					((IModifiableList) resultSetPresentations).add(Presentation.DISPLAY_KEY);
				}
			}
			
			return resultSetPresentations;
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[]{27, 233, 41, 235, 72, 235, 80})]
		internal INAQvAbstractCharacteristic(INAQueryView queryView):base(queryView)
		{
			// Without metadata JSON, dimensionType and the hierarchy attribute names stay null.
			resultSetAccessMode = AccessMode.MODE_POSTED_VALUES;
			
			resultSetVisibility = Visibility.VISIBLE;
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[]{31, 234, 37, 235, 72, 235, 84, 112, 108, 140, 127, 1, 108, 113, 102, 113, 197, 159, 11, 114, 103, 114, 197, 159, 11, 114, 103, 114, 197, 191, 11})]
		internal INAQvAbstractCharacteristic(INAQueryView queryView, IJsonObject json):base(queryView, json)
		{
			resultSetAccessMode = AccessMode.MODE_POSTED_VALUES;
			
			resultSetVisibility = Visibility.VISIBLE;
			
			// The numeric id is mapped to a DimensionType constant through getById.
			if (json.has(@"DimensionType"))
			{
				int type = json.getInt(@"DimensionType");
				dimensionType = INAJsonConstants.DimensionType.getById(type);
			}
			
			// Both arrays must be present; if either is missing the hierarchy names stay null and
			// createDimension would write null names for an active hierarchy.
			if (json.has(@"Attributes") && json.has(@"Hierarchies"))
			{
				IJsonArray attributes = json.getJSONArray(@"Attributes");
				// Looks for the attribute whose PresentationType is HierarchyKey and takes its
				// Name.
				IJsonObject hierarchyKeyAttribute = attributes.getJSONObjectWithEntry(@"PresentationType", @"HierarchyKey");
				
				if (hierarchyKeyAttribute != null)
				{
					hierarchyKey = hierarchyKeyAttribute.getString(@"Name");
				}
				else
				{
					// Default built from the key attribute, for example key attribute "CUST" gives
					// "[CUST].key".
					hierarchyKey = new java.lang.StringBuilder("[").append(getKeyAttribute()).append("].key").ToString();
				}
				
				IJsonObject hierarchyDisplayKeyAttribute = attributes.getJSONObjectWithEntry(@"PresentationType", @"HierarchyDisplayKey");
				
				if (hierarchyDisplayKeyAttribute != null)
				{
					hierarchyDisplayKey = hierarchyDisplayKeyAttribute.getString(@"Name");
				}
				else
				{
					// Default for the same example is "[CUST].name".
					hierarchyDisplayKey = new java.lang.StringBuilder("[").append(getKeyAttribute()).append("].name").ToString();
				}
				
				IJsonObject hierarchyTextAttribute = attributes.getJSONObjectWithEntry(@"PresentationType", @"HierarchyText");
				
				if (hierarchyTextAttribute != null)
				{
					hierarchyText = hierarchyTextAttribute.getString(@"Name");
				}
				else
				{
					// Default for the same example is "[CUST].description".
					hierarchyText = new java.lang.StringBuilder("[").append(getKeyAttribute()).append("].description").ToString();
				}
			}
		}
		
		public override string getText()
		{
			return text;
		}
		
		public virtual IProviderMdCharacteristic getBaseMdCharacteristic()
		{
			return null;
		}
		
		public virtual bool isSharedCharacteristic()
		{
			return false;
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(152)]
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
		[LineNumberTable(new byte[]{122, 108})]
		public override void onEvent(IEvent @event)
		{
			// Any event received is forwarded as STATE_CHANGED, with the original event attached.
			raiseEvent(EventTypes.STATE_CHANGED, @event);
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[]{160, 72, 107, 107, 120, 159, 22, 110})]
		public virtual void setNameInQuery(INAQueryView query, string @alias)
		{
			// On the first call the unqualified name is stored for the owning query view before
			// name is rewritten. Reversing these two steps would store the qualified name as the
			// owning view's alias.
			if (nameAliases == null)
			{
				
				nameAliases = new java.util.HashMap();
				
				nameAliases.put(getQueryView(), name);
				name = new java.lang.StringBuilder(java.lang.String.valueOf(getQueryView().getQualifiedName())).append(".").append(name).ToString();
			}
			
			// A later call for the same query replaces the earlier alias, and this includes the
			// owning view's seeded entry.
			nameAliases.put(query, @alias);
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[]{160, 81, 107, 139, 110})]
		public virtual void setKeyAttributeInQuery(INAQueryView query, string @alias)
		{
			// No seeding and no renaming happen here, so getKeyAttribute keeps its unqualified
			// value.
			if (keyAttributeAliases == null)
			{
				keyAttributeAliases = new java.util.HashMap();
			}
			
			keyAttributeAliases.put(query, @alias);
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[]{160, 88, 107, 107, 120, 159, 22, 113, 142})]
		public virtual void setTextAttributeInQuery(INAQueryView query, string @alias)
		{
			// Seeds and qualifies the text attribute in the same way setNameInQuery handles the
			// name.
			if (textAttributeAliases == null)
			{
				
				textAttributeAliases = new java.util.HashMap();
				
				textAttributeAliases.put(getQueryView(), textAttribute);
				textAttribute = new java.lang.StringBuilder(java.lang.String.valueOf(getQueryView().getQualifiedName())).append(".").append(textAttribute).ToString();
			}
			
			// Unlike setNameInQuery, an existing alias is kept, so the seeded entry for the owning
			// view cannot be overwritten.
			if (!textAttributeAliases.containsKey(query))
			{
				textAttributeAliases.put(query, @alias);
			}
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(213)]
		public virtual string getNameInQuery()
		{
			return getNameInQuery(getQueryView());
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		[Signature(@"(Lcom/sap/ip/bi/bics/dataaccess/provider/selector/selection/IProviderSelection;Lcom/sap/ip/bi/bics/dataaccess/provider/selector/selection/members/IProviderComponent;)Ljava/util/List<+Lcom/sap/ip/bi/bics/dataaccess/provider/selector/IProviderInfoObjectMember;>;")]
		[LineNumberTable(240)]
		public override java.util.List getMembers(IProviderSelection spaceRestriction, IProviderComponent searchSelection)
		{
			// Both getMembers overloads throw, so member lookup cannot be done through this type.
			throw new java.lang.UnsupportedOperationException();
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(246)]
		[Signature(@"(Lcom/sap/ip/bi/bics/dataaccess/provider/selector/selection/IProviderSelection;Lcom/sap/ip/bi/bics/dataaccess/provider/selector/selection/members/IProviderComponent;I)Ljava/util/List<+Lcom/sap/ip/bi/bics/dataaccess/provider/selector/IProviderInfoObjectMember;>;")]
		public override java.util.List getMembers(IProviderSelection spaceRestriction, IProviderComponent searchSelection, int maxMembers)
		{
			throw new java.lang.UnsupportedOperationException();
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[]{160, 137, 107, 107, 145})]
		public override bool supports(CapabilityBase capability)
		{
			// If no capability list exists yet, one is created that holds only
			// MEMBER_ACCESS_SORTING. A list that already exists is used unchanged.
			if (this.capabilities == null)
			{
				this.capabilities = new java.util.ArrayList();
				this.capabilities.add(ProviderMemberAccessSupportCapability.MEMBER_ACCESS_SORTING);
			}
			
			return this.capabilities.contains(capability);
		}
		
		public virtual bool isVariableCharacteristic()
		{
			return false;
		}
		
		[Signature(@"()Ljava/util/List<Lcom/sap/ip/bi/bics/dataaccess/provider/base/CapabilityBase;>;")]
		public override java.util.List getSupportedCapabilities()
		{
			// Returns the field as it is, without the lazy fill done in supports.
			return this.capabilities;
		}
		
		public virtual Visibility getResultVisibility()
		{
			return resultSetVisibility;
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[]{160, 166, 108, 103, 107, 130})]
		public virtual bool setResultVisibility(Visibility resultVisibility)
		{
			// Events are raised only on an actual change, and the return value reports whether one
			// happened.
			if (resultSetVisibility != resultVisibility)
			{
				resultSetVisibility = resultVisibility;
				raiseEvent(EventTypes.STATE_CHANGED);
				
				return true;
			}
			
			return false;
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(303)]
		public virtual IJsonObject getMappingDefinition()
		{
			// With a null blended query the mapping names the owning query view.
			return getMappingDefinition((INABlendedQueryView) null);
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[]{159, 59, 131, 134, 98, 98, 130, 112, 107, 109, 101, 168, 127, 64, 127, 4, 255, 21, 69, 103, 105, 105, 104, 118, 104, 104, 112, 103, 115, 107, 142, 202, 103, 111, 127, 2, 142, 138, 103, 103, 111, 107, 142, 202, 107, 104, 105, 104, 112, 103, 127, 7, 111, 106, 108, 103, 127, 7, 111, 234, 54, 244, 78, 174, 107, 103, 136, 116, 191, 9, 110, 101, 105, 108, 145, 143, 127, 6, 102, 105, 103, 206, 206, 109, 127, 0, 110, 141, 103, 103, 114, 146, 107, 102, 115, 103, 110, 170, 101, 127, 17, 103, 117, 103, 122, 167, 102, 105, 120, 116, 109, 199, 112, 103, 114, 111, 127, 19, 113, 106, 106, 101, 106, 138, 101, 138, 174})]
		public virtual IJsonObject createDimension(INAQueryView forQuerySerialization, string axisName, INARsDetailAccess context, bool listStructureMembers)
		{
			// Only its non-zero test matters, and only for structures, where it decides whether
			// the member list is written.
			int listStructureMembersInt = listStructureMembers?1:0;
			IJsonObject dimension = JsonService.newJsonObject();
			
			// sortOrder 0 means no SortOrder is written, 1 means ascending and 2 means any other
			// direction; presentation picks the attribute that carries it.
			int sortOrder = 0;
			Presentation presentation = null;
			
			// Sorting is read only when the query view has no condition, so with a condition no
			// attribute gets a SortOrder.
			if (getQueryView().getCondition() == null)
			{
				IProviderQvSorting sorting;
				
				if (INAQvHierarchy.hasActiveHierarchy(this))
				{
					sorting = (IProviderQvSorting) getHierarchy().getResultSetSorting();
				}
				else
				{
					sorting = getResultSetSorting();
				}
				
				if (sorting != null)
				{
					// Only MEMBERS and HIERARCHY sortings set presentation and sortOrder. Example:
					// a descending MEMBERS sorting with TEXT presentation puts SortOrder 2 on the
					// text attribute.
					if ((sorting.getType() == Sorting.Type.MEMBERS) || (sorting.getType() == Sorting.Type.HIERARCHY))
					{
						presentation = sorting.getPresentation();
						
						sortOrder = sorting.getDirection() != Sorting.Direction.ASCENDING?2:1;
					}
				}
			}
			
			IJsonArray attributes = JsonService.newJsonArray();
			// Names are resolved through the alias maps for the query being serialized.
			string keyAttribute = getKeyAttributeInQuery(forQuerySerialization);
			string textAttribute = getTextAttributeInQuery(forQuerySerialization);
			int haveText = haveMembersText()?1:0;
			
			// With an active hierarchy on a non-structure, the hierarchy attribute names replace
			// key and text, text is written only if hierarchyText is non-null, and the display-key
			// entry comes first and carries the key sort order.
			if (INAQvHierarchy.hasActiveHierarchy(this) && !isStructure())
			{
				keyAttribute = getHierarchyKey();
				textAttribute = getHierarchyText();
				haveText = textAttribute == null?0:1;
				
				IJsonObject displayKey = JsonService.newJsonObject();
				
				displayKey.put(@"Name", getHierarchyDisplayKey());
				
				if (presentation == Presentation.KEY || presentation == Presentation.DISPLAY_KEY)
				{
					displayKey.put(@"SortOrder", sortOrder);
				}
				
				attributes.put(displayKey);
			}
			
			IJsonObject key = JsonService.newJsonObject();
			key.put(@"Name", keyAttribute);
			
			// With an active hierarchy the key entry gets no SortOrder, because the display-key
			// entry already carries it.
			if (!INAQvHierarchy.hasActiveHierarchy(this))
			{
				if (presentation == Presentation.KEY || presentation == Presentation.DISPLAY_KEY)
				{
					key.put(@"SortOrder", sortOrder);
				}
			}
			
			attributes.put(key);
			
			if (haveText != 0)
			{
				IJsonObject textAttributeJson = JsonService.newJsonObject();
				textAttributeJson.put(@"Name", textAttribute);
				
				if (presentation == Presentation.TEXT)
				{
					textAttributeJson.put(@"SortOrder", sortOrder);
				}
				
				attributes.put(textAttributeJson);
			}
			
			// For attribute containers, each result-set attribute adds a key entry and, if it has
			// member text, a text entry, in list order after the main entries. Non-blended
			// serialization uses the attribute aliases for this characteristic's own query view;
			// blended serialization uses the plain names.
			if (this is IProviderQvAttributeContainer)
			{
				IProviderQvAttributeContainer attributeContainer = (IProviderQvAttributeContainer)this;
				java.util.List resultSetAttributes = attributeContainer.getResultSetAttributes();
				
				for (int i = 0; i < resultSetAttributes.size(); i++)
				{
					INAQvAttribute attribute = (INAQvAttribute)resultSetAttributes.get(i);
					
					IJsonObject attributeKey = JsonService.newJsonObject();
					
					string keyAttributeName = !forQuerySerialization.isBlended()?attribute.getNameInQuery(getQueryView()):attribute.getName();
					
					attributeKey.put(@"Name", keyAttributeName);
					attributes.put(attributeKey);
					
					if (attribute.haveMembersText())
					{
						IJsonObject attributeText = JsonService.newJsonObject();
						
						string textAttributeName = !forQuerySerialization.isBlended()?attribute.getTextAttributeInQuery(getQueryView()):attribute.getTextAttribute();
						
						attributeText.put(@"Name", textAttributeName);
						attributes.put(attributeText);
					}
				}
			}
			
			dimension.put(@"Attributes", attributes);
			
			// The Hierarchy object holds the hierarchy name, the initial drill level, the
			// bottom-up flag and, when a detail context exists, the delta-mode flag.
			if (INAQvHierarchy.hasActiveHierarchy(this))
			{
				key = JsonService.newJsonObject();
				
				IProviderQvHierarchy hierarchy = getHierarchy();
				
				key.put(@"Name", hierarchy.getName());
				
				// Focus members force drill level 0. Otherwise the hierarchy's level is used plus
				// any level offset; for example an initial level of 2 with an offset of 1 writes
				// 3.
				if (context != null && context.getCharacteristicContext(this) != null && !context.getCharacteristicContext(this).getFocusMembers().isEmpty())
				{
					key.put(@"InitialDrillLevel", 0);
				}
				else
				{
					int initialDrillLevel = hierarchy.getInitialDrillLevel();
					
					if (hierarchy is IProviderHierarchyOffsetDrillLevelSupport)
					{
						initialDrillLevel += ((IProviderHierarchyOffsetDrillLevelSupport)hierarchy).getLevelOffset();
					}
					
					key.put(@"InitialDrillLevel", initialDrillLevel);
				}
				
				// Only BOTTOM node alignment expands bottom-up.
				key.put(@"ExpandBottomUp", hierarchy.getNodeAlignment() == Alignment.BOTTOM?true:false);
				
				if (context != null)
				{
					INARsDetailAccessCharacteristicContext characteristicContext = context.getCharacteristicContext(this);
					
					// The delta-mode flag depends only on a characteristic context existing, even
					// one without focus members.
					if (characteristicContext != null)
					{
						key.put(@"HierarchyNavigationDeltaMode", true);
					}
				}
				
				dimension.put(@"Hierarchy", key);
			}
			
			dimension.put(@"Axis", axisName);
			
			// Named as in getMappingDefinition, but against the query being serialized.
			string name =  !(this is INAQvStructure)?getNameInQuery(forQuerySerialization):getInaName();
			
			dimension.put(@"Name", name);
			dimension.put(@"NonEmpty", true);
			
			IJsonArray resultStructure = JsonService.newJsonArray();
			
			// This "Members" result entry is shared by the structure branch and the characteristic
			// branch.
			IJsonObject members = JsonService.newJsonObject();
			members.put(@"Result", @"Members");
			members.put(@"Visibility", @"Visible");
			
			// For a structure the dimension gets Members only when listing was requested and
			// getJSONMembers returned non-null, and it gets no ReadMode.
			if (isStructure())
			{
				if (listStructureMembersInt != 0)
				{
					IJsonArray structureMembers = ((INAQvStructure)this).getJSONMembers(isBlended());
					
					if (structureMembers != null)
					{
						dimension.put(@"Members", structureMembers);
						resultStructure.put(members);
					}
				}
			}
			else
			{
				dimension.put(@"ReadMode", !AccessMode.MODE_MASTER_DATA.Equals(resultSetAccessMode)?@"Booked":@"Master");
				
				string visibility = @"Visible";
				// Maps the effective visibility to the total's visibility: CONDITIONAL gives
				// "Conditional", HIDDEN gives "Hidden", and anything else gives "Visible".
				if (getConsumerResultVisibility().Equals(Visibility.CONDITIONAL))
				{
					visibility = @"Conditional";
				}
				else if (getConsumerResultVisibility().Equals(Visibility.HIDDEN))
				{
					visibility = @"Hidden";
				}
				
				if (context != null)
				{
					INARsDetailAccessCharacteristicContext characteristicContext = context.getCharacteristicContext(this);
					// The total is hidden when the first focus member belongs to this
					// characteristic.
					if (characteristicContext != null && !characteristicContext.getFocusMembers().isEmpty())
					{
						IProviderQvCharacteristicMember focusMember = (IProviderQvCharacteristicMember)characteristicContext.getFocusMembers().get(0);
						
						if (focusMember.getInfoObject() == this)
						{
							visibility = @"Hidden";
						}
					}
				}
				
				// A total entry is added only when the query view contains a structure. The
				// alignment is taken from the opposite axis (columns for "Rows", rows otherwise),
				// and TOP places the total before the members.
				if (getQueryView().containsStructure())
				{
					IJsonObject result = JsonService.newJsonObject();
					
					result.put(@"Result", @"Total");
					result.put(@"Visibility", visibility);
					
					INAQvAxis axis = (axisName == @"Rows")?getQueryView().getAxis(Axis.COLUMNS):getQueryView().getAxis(Axis.ROWS);
					
					if (axis.getResultAlignment() == Alignment.TOP)
					{
						resultStructure.put(result);
						resultStructure.put(members);
					}
					else
					{
						resultStructure.put(members);
						resultStructure.put(result);
					}
				}
				else
				{
					resultStructure.put(members);
				}
				
				dimension.put(@"ResultStructure", resultStructure);
			}
			
			return dimension;
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[]{161, 125, 107, 130})]
		public virtual string getSourceName(IProviderQvBlendingSource source)
		{
			// Returns null when no alias was ever registered, and also when the source has no
			// entry.
			if (nameAliases == null)
			{
				return null;
			}
			else
			{
				return (string) nameAliases.get(source);
			}
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		[Signature(@"()Ljava/util/List<+Lcom/sap/ip/bi/bics/dataaccess/provider/queryview/optional/blending/IProviderQvBlendingSource;>;")]
		[LineNumberTable(503)]
		public virtual java.util.List getSources()
		{
			// A plain characteristic has exactly one source, its own query view.
			return java.util.Collections.singletonList(getQueryView());
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[]{161, 138, 127, 0, 127, 4, 103, 112, 112, 139, 102, 203, 103})]
		public virtual void setConsumerResultVisibility(Visibility visibility)
		{
			// Set only when an earlier override existed and differs from the new value, so it adds
			// a second STATE_CHANGED on a replacement. Example: override HIDDEN changed to VISIBLE
			// on a query with server sorting raises PROVIDER_SORTING_CAPABILITY_CHANGED on the
			// query view and STATE_CHANGED twice; a first override without server sorting raises
			// nothing.
			int visibilityChanged = (consumerVisibility != null) && (consumerVisibility != visibility)?1:0;
			
			if (consumerVisibility == null && resultSetVisibility != visibility || consumerVisibility != visibility)
			{
				consumerVisibility = visibility;
				if (getQueryView().supportsServerSorting())
				{
					getQueryView().raiseEvent(EventTypes.PROVIDER_SORTING_CAPABILITY_CHANGED);
					raiseEvent(EventTypes.STATE_CHANGED);
				}
				
				if (visibilityChanged != 0)
				{
					raiseEvent(EventTypes.STATE_CHANGED);
				}
			}
			
			// The new value is stored on every path, including when nothing was considered
			// changed.
			consumerVisibility = visibility;
		}
		
		public virtual INAJsonConstants.DimensionType getDimensionType()
		{
			return dimensionType;
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		[NameSig("getResultSetPresentations", "()Ljava.util.List;")]
		[EditorBrowsable(EditorBrowsableState.Never)]
		[Modifiers(Modifiers.Public | Modifiers.Synthetic | Modifiers.Bridge)]
		[LineNumberTable(1)]
		public virtual java.util.List __nce2bcecfae180c39b663785d()
		{
			// Exposes the same cached list under the untyped list signature required by
			// IProviderQvPresentationSupport.
			return getResultSetPresentations();
		}
		[HideFromJava]
		java.util.List IProviderQvPresentationSupport.getResultSetPresentations() {
			// Routes interface callers through the untyped accessor to the same cached list.
			return (this).__nce2bcecfae180c39b663785d();
		}
	}
}
