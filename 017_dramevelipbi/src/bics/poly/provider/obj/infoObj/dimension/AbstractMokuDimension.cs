/*
 * Models one dimension of a query view. It holds fixed metadata (id, text, value and semantic
 * types, attributes, default axis) and mutable result-set state (visibility, aggregation modes,
 * access modes, sorting), and it turns member names into member objects. Key strings "#" and "##"
 * and their backslash-escaped forms become empty and null special members, looked up first in the
 * query view's member cache and then by a one-member request; other names become literal members
 * tied to a hierarchy. Changes to the two attribute lists made at construction, and changes of
 * result visibility, are raised as STATE_CHANGED events. Equality and hashing rest on the id
 * alone, and the interface-qualified and bridge methods at the end forward to the public methods
 * above them.
 */
using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Text;
using java;
using IKVM.Attributes;
using dramevel.ip.bi.@base.application.@base;
using dramevel.ip.bi.@base.application.@base.impl;
using dramevel.ip.bi.@base.service.session;
using dramevel.ip.bi.bics.dataaccess.consumer.queryview;
using dramevel.ip.bi.bics.dataaccess.consumer.selector;
using dramevel.ip.bi.bics.dataaccess.provider.@base;
using dramevel.ip.bi.bics.dataaccess.provider.queryview;
using dramevel.ip.bi.bics.dataaccess.provider.queryview.optional;
using dramevel.ip.bi.bics.dataaccess.provider.selector;
using dramevel.ip.bi.bics.dataaccess.provider.selector.optional;
using dramevel.ip.bi.bics.dataaccess.provider.selector.selection.members;
using dramevel.ip.bi.bics.poly.api.query;
using dramevel.ip.bi.bics.poly.api.query.infoObject;
using dramevel.ip.bi.bics.poly.api.types;
using dramevel.ip.bi.bics.poly.api.util;
using dramevel.ip.bi.bics.poly.provider.conn.request.dimensionProperties;
using dramevel.ip.bi.bics.poly.provider.conn.request.member;
using dramevel.ip.bi.bics.poly.provider.feat.selection;
using dramevel.ip.bi.bics.poly.provider.obj.infoObj.attribute;
using dramevel.ip.bi.bics.poly.provider.obj.infoObj.drillable;
using dramevel.ip.bi.bics.poly.provider.obj.infoObj.hierarchy;
using dramevel.ip.bi.bics.poly.provider.obj.infoObj.presentation;
using dramevel.ip.bi.bics.poly.provider.obj.member;
using dramevel.ip.bi.bics.poly.provider.obj.member.dimension;
using dramevel.ip.bi.bics.poly.provider.obj.member.value;
using dramevel.ip.bi.bics.poly.provider.obj.member.value.special;
using dramevel.ip.bi.bics.poly.provider.obj.measure.structure;
using dramevel.ip.bi.bics.poly.provider.qv;
using dramevel.ip.bi.bics.poly.provider.qv.axis;
using dramevel.ip.bi.bics.poly.provider.type;
using dramevel.ip.bi.@base;
using dramevel.ip.bi.@base.@event;

namespace dramevel.ip.bi.bics.poly.provider.obj.infoObj.dimension
{
	[Signature("<T:Lcom/sap/ip/bi/bics/poly/provider/qv/AbstractMokuQueryView<*>;>Lcom/sap/ip/bi/bics/poly/provider/obj/infoObj/drillable/AbstractMokuDrillable<Lcom/sap/ip/bi/bics/poly/provider/obj/member/dimension/IMokuDimensionMember;TT;>;Lcom/sap/ip/bi/bics/poly/provider/obj/infoObj/dimension/IMokuDimension;")]
	[Implements(new string[]{"dramevel.ip.bi.bics.poly.provider.obj.infoObj.dimension.IMokuDimension"})]
	public abstract partial class AbstractMokuDimension : AbstractMokuDrillable, global::dramevel.ip.bi.bics.poly.provider.obj.infoObj.dimension.IMokuDimension, global::dramevel.ip.bi.bics.poly.api.query.infoObject.IPolyDimension, global::dramevel.ip.bi.bics.poly.api.query.infoObject.IPolyDrillable, global::dramevel.ip.bi.bics.poly.api.query.infoObject.IPolyInfoObject, global::dramevel.ip.bi.bics.poly.api.query.IPolyValueContainer, global::dramevel.ip.bi.bics.poly.api.id.IPolyIdentifiable, global::dramevel.ip.bi.bics.poly.api.id.IPolyBlendSourceAssignable, global::dramevel.ip.bi.bics.poly.api.id.IPolyMergeableObject, IMokuMemberAccessor, global::dramevel.ip.bi.bics.poly.provider.obj.infoObj.presentation.IMokuPresentable, global::dramevel.ip.bi.bics.dataaccess.provider.selector.optional.IProviderInfoObjectAdvancedLiteralSupport, global::dramevel.ip.bi.bics.dataaccess.provider.queryview.IProviderQvCharacteristic, global::dramevel.ip.bi.bics.dataaccess.provider.selector.IProviderCharacteristic, global::dramevel.ip.bi.bics.dataaccess.provider.selector.IProviderInfoObject, global::dramevel.ip.bi.bics.dataaccess.provider.metadata.IProviderMdInfoObject, global::dramevel.ip.bi.@base.application.@base.IObject, global::dramevel.ip.bi.bics.dataaccess.provider.metadata.IProviderMdCharacteristic, global::dramevel.ip.bi.bics.dataaccess.provider.queryview.IProviderQvInfoObject, global::dramevel.ip.bi.bics.dataaccess.provider.@base.IProviderCapability, global::dramevel.ip.bi.bics.dataaccess.provider.selector.optional.IProviderMemberAccessSupport, global::dramevel.ip.bi.bics.dataaccess.provider.metadata.optional.IProviderMdMemberAccessSupport, global::dramevel.ip.bi.bics.dataaccess.provider.queryview.optional.IProviderQvAttributeContainer, global::dramevel.ip.bi.bics.dataaccess.provider.selector.optional.IProviderAttributeContainer, global::dramevel.ip.bi.bics.dataaccess.provider.metadata.optional.IProviderMdAttributeContainer, global::dramevel.ip.bi.@base.@event.IEventListener, global::dramevel.ip.bi.bics.dataaccess.provider.selector.optional.IProviderMemberAccessCacheSupport, global::dramevel.ip.bi.bics.poly.provider.obj.infoObj.drillable.IMokuDrillable, global::dramevel.ip.bi.bics.poly.provider.obj.infoObj.IMokuInfoObject, global::dramevel.ip.bi.@base.service.session.ISessionBoundObject, global::dramevel.ip.bi.bics.dataaccess.provider.selector.optional.IProviderSelectionStateSupport, global::dramevel.ip.bi.bics.dataaccess.provider.selector.optional.IProviderPresentationSupport, global::dramevel.ip.bi.bics.dataaccess.provider.metadata.optional.IProviderMdPresentationSupport, global::dramevel.ip.bi.bics.dataaccess.provider.queryview.optional.IProviderQvPresentationSupport, global::dramevel.ip.bi.bics.dataaccess.provider.queryview.optional.IProviderQvResultSetAccessModesProvider, global::dramevel.ip.bi.bics.dataaccess.provider.selector.optional.IProviderMemberAccessModeSupport, global::dramevel.ip.bi.bics.dataaccess.provider.queryview.optional.IProviderQvCharacteristicExtendedAggregationSupport, global::dramevel.ip.bi.bics.dataaccess.provider.selector.optional.IProviderInfoObjectSemanticalTypeSupport, global::dramevel.ip.bi.bics.poly.provider.obj.infoObj.IMokuSpecialKeyMembersAccessor, global::dramevel.ip.bi.bics.dataaccess.provider.selector.optional.IProviderSpecialKeyMembersAccessor
	{
		// Identity of the dimension: equals and hashCode compare only this value, and getName uses
		// it to look the name up. The constructor does not check it for null, and equals and
		// hashCode handle a null id.
		private string id;
		// Caption returned by getText and shown first in ToString; the constructor rejects null.
		private string text;
		// Non-null per the constructor check; it is translated both to the BICS value type and to
		// the poly value type on request.
		private global::dramevel.ip.bi.bics.poly.provider.type.MokuValueType memberValueType;
		// May be null. Null counts as "aggregation supported" in supportsAggregatation and
		// calculateResultVisibility.
		private global::dramevel.ip.bi.bics.poly.provider.type.MokuSemanticType semanticType;
		private global::dramevel.ip.bi.bics.poly.api.util.PolyAxis defaultAxis;
		// Starts from the constructor argument; within this class only setResultVisibility changes
		// it afterwards.
		private global::dramevel.ip.bi.bics.dataaccess.@base.constants.Visibility resultSetVisibility;
		// Receives every access-mode getter and setter below. It is passed in unchecked, and the
		// copy constructor hands the same manager object to the new dimension.
		private global::dramevel.ip.bi.bics.poly.provider.type.MokuAccessModeManager accessModeManager;
		// One sorting object per dimension, returned by both getMemberAccessSorting and
		// getMemberSorting.
		private global::dramevel.ip.bi.bics.poly.provider.obj.infoObj.dimension.MokuMemberAccessSorting memberSorting;
		// Created by newAttributes, so every change to this list reaches onEvent and is re-raised
		// as STATE_CHANGED.
		[Signature("Lcom/sap/ip/bi/base/application/base/IModifiableListBase<Lcom/sap/ip/bi/bics/poly/provider/obj/infoObj/attribute/IMokuAttribute;>;")]
		private global::dramevel.ip.bi.@base.application.@base.IModifiableListBase resultSetAttributes;
		// Separate event-wired list for attributes used in member access, independent of
		// resultSetAttributes.
		[Signature("Lcom/sap/ip/bi/base/application/base/IModifiableListBase<Lcom/sap/ip/bi/bics/poly/provider/obj/infoObj/attribute/IMokuAttribute;>;")]
		private global::dramevel.ip.bi.@base.application.@base.IModifiableListBase memberAccessAttributes;
		// Starts as null and changes only through setCachedCollection; no other member of this
		// class reads it.
		private global::dramevel.ip.bi.bics.poly.provider.conn.request.member.MokuMemberCollection cachedCollection;
		// Capability set fixed at construction from the semantic type and the query view's
		// selection-sorting support; supports and getSupportedCapabilities read it.
		private global::dramevel.ip.bi.bics.poly.provider.obj.infoObj.dimension.MokuDimensionSupportedCapabilities capabilities;
		// Full attribute list from the constructor, kept as passed. getAttribute searches it by
		// name.
		[Signature("Ljava/util/List<+Lcom/sap/ip/bi/bics/poly/provider/obj/infoObj/attribute/IMokuAttribute;>;")]
		private global::java.util.List attributes;
		// Result aggregation modes supplied by the default-support object for this query view.
		// getAggregationModes returns this same list object, so edits made through it change the
		// dimension's state.
		[Signature("Lcom/sap/ip/bi/bics/dataaccess/base/IRestrictedModifiableList<Lcom/sap/ip/bi/bics/dataaccess/base/constants/QvCharacteristicResultAggregationType;>;")]
		private global::dramevel.ip.bi.bics.dataaccess.@base.IRestrictedModifiableList aggregationTypes;
		// Built last in the constructor, after every other field has its value.
		private global::dramevel.ip.bi.bics.poly.provider.obj.infoObj.dimension.MokuResultSetSortingOfDimension resultSetSorting;
		
		// Each concrete dimension supplies the query id it belongs to.
		[HideFromReflection]
		public abstract dramevel.ip.bi.bics.poly.api.query.IPolyQueryId getQueryId();
		
		// Each concrete dimension supplies the list of further query ids.
		[HideFromReflection]
		public abstract global::java.util.List getSecondaryQueryIds();
		
		// Derives the initial result visibility in three ordered steps. First, a semantic type
		// that does not support aggregation gives HIDDEN whatever the other arguments are. Second,
		// the extended-aggregation flag gives CONDITIONAL. Third, an empty aggregation list gives
		// HIDDEN and a non-empty one gives VISIBLE. Examples: a null semantic type, a one-element
		// list and false give VISIBLE; an empty list with true gives CONDITIONAL. The list is only
		// read in the third step. The method is static so it can run inside the this(...) argument
		// list, before the object exists.
		[Signature("(Ljava/util/List<Lcom/sap/ip/bi/bics/poly/api/types/PolyResultAggregationType;>;ZLcom/sap/ip/bi/bics/poly/provider/type/MokuSemanticType;)Lcom/sap/ip/bi/bics/dataaccess/base/constants/Visibility;")]
		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[]{158, 249, 67, 113, 134, 102, 134})]
		private static global::dramevel.ip.bi.bics.dataaccess.@base.constants.Visibility calculateResultVisibility(global::java.util.List aggregationTypes, bool useExtendedAggregation, global::dramevel.ip.bi.bics.poly.provider.type.MokuSemanticType semanticType)
		{
			// The flag is held as 0 or 1; any non-zero value below means extended aggregation was
			// requested.
			int supportsExtendedAggregation = useExtendedAggregation?1:0;
			// Checked first, so a non-aggregatable semantic type hides results even when extended
			// aggregation is requested.
			if (semanticType != null && !semanticType.supportsAggregation())
			{
				return global::dramevel.ip.bi.bics.dataaccess.@base.constants.Visibility.HIDDEN;
			}
			if (supportsExtendedAggregation != 0)
			{
				return global::dramevel.ip.bi.bics.dataaccess.@base.constants.Visibility.CONDITIONAL;
			}
			return aggregationTypes.isEmpty() ? global::dramevel.ip.bi.bics.dataaccess.@base.constants.Visibility.HIDDEN : global::dramevel.ip.bi.bics.dataaccess.@base.constants.Visibility.VISIBLE;
		}
		
		// The constructor that the other two constructors chain to. The base constructor runs
		// first, so the session anchor used by newAttributes is already available. Only queryView,
		// text, memberValueType, attributes and presentations are checked for null. id,
		// semanticType, defaultAxis, resultSetVisibility and accessModeManager are stored as
		// given. resultAggregationDefaultSupport is used without a check.
		[Signature("(TT;Ljava/lang/String;Ljava/lang/String;Lcom/sap/ip/bi/bics/poly/provider/type/MokuValueType;Lcom/sap/ip/bi/bics/poly/provider/type/MokuSemanticType;Ljava/util/List<+Lcom/sap/ip/bi/bics/poly/provider/obj/infoObj/attribute/IMokuAttribute;>;Ljava/util/List<+Lcom/sap/ip/bi/bics/poly/provider/obj/infoObj/presentation/IMokuPresentation;>;Ljava/util/List<+Lcom/sap/ip/bi/bics/poly/provider/obj/infoObj/presentation/IMokuPresentation;>;Lcom/sap/ip/bi/bics/poly/provider/type/MokuPresentationType;Lcom/sap/ip/bi/bics/poly/provider/obj/infoObj/dimension/IMokuDimensionResultAggregationDefaultSupport;Lcom/sap/ip/bi/bics/poly/api/util/PolyAxis;Ljava/util/List<Lcom/sap/ip/bi/bics/poly/api/types/PolyVariableSelectionCapability;>;Lcom/sap/ip/bi/bics/dataaccess/base/constants/Visibility;Lcom/sap/ip/bi/bics/poly/provider/type/MokuAccessModeManager;)V")]
		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[]{59, 241, 24, 236, 78, 140, 236, 72, 231, 81, 127, 2, 139, 104, 124, 103, 104, 103, 104, 110, 104, 104, 104, 108})]
		private AbstractMokuDimension(global::dramevel.ip.bi.bics.poly.provider.qv.AbstractMokuQueryView queryView, string id, string text, global::dramevel.ip.bi.bics.poly.provider.type.MokuValueType memberValueType, global::dramevel.ip.bi.bics.poly.provider.type.MokuSemanticType semanticType, global::java.util.List attributes, global::java.util.List presentations, global::java.util.List defaultPresentations, global::dramevel.ip.bi.bics.poly.provider.type.MokuPresentationType textPresentationType, global::dramevel.ip.bi.bics.poly.provider.obj.infoObj.dimension.IMokuDimensionResultAggregationDefaultSupport resultAggregationDefaultSupport, global::dramevel.ip.bi.bics.poly.api.util.PolyAxis defaultAxis, global::java.util.List variableSelectionCapabilities, global::dramevel.ip.bi.bics.dataaccess.@base.constants.Visibility resultSetVisibility, global::dramevel.ip.bi.bics.poly.provider.type.MokuAccessModeManager accessModeManager)
			: base(queryView, presentations, defaultPresentations, textPresentationType, variableSelectionCapabilities)
			
		{
			// At this point id, text and the other fields below are still unset, so the sorting
			// object sees only a partly built dimension if it reads them during its own
			// construction.
			this.memberSorting = new MokuMemberAccessSorting(this);
			// Both attribute lists are created empty and register this dimension as their
			// LIST_CHANGED listener.
			this.resultSetAttributes = this.newAttributes();
			this.memberAccessAttributes = this.newAttributes();
			this.cachedCollection = null;
			// Any one of these five arguments being null stops construction with a Java
			// NullPointerException, after the sorting object and attribute lists above were
			// already created.
			if (queryView == null || text == null || memberValueType == null || attributes == null || presentations == null)
			{
				throw global::java.lang.Throwable.__unmap(new global::java.lang.NullPointerException());
			}
			// Must be assigned before the next line, because supportsAggregatation reads
			// semanticType to build the capability set.
			this.semanticType = semanticType;
			this.capabilities = new global::dramevel.ip.bi.bics.poly.provider.obj.infoObj.dimension.MokuDimensionSupportedCapabilities(this.supportsAggregatation(), queryView.getStaticCapabilities().supportsSelectionSorting());
			this.id = id;
			this.memberValueType = memberValueType;
			this.text = text;
			this.attributes = attributes;
			// Fetched per query view, so each dimension gets its aggregation list from the support
			// object rather than from a shared constant.
			this.aggregationTypes = resultAggregationDefaultSupport.getDefaultAggregations(queryView);
			this.defaultAxis = defaultAxis;
			this.resultSetVisibility = resultSetVisibility;
			this.accessModeManager = accessModeManager;
			// Created after all fields are set, so the result-set sorting object sees a fully
			// initialised dimension.
			this.resultSetSorting = new MokuResultSetSortingOfDimension(this);
		}
		
		// Builds a session-bound modifiable list and subscribes this dimension to its LIST_CHANGED
		// events. The cast to IEventSource requires the list from createModifiableList to be an
		// event source. Any list change then goes through onEvent and is re-raised as
		// STATE_CHANGED.
		[Signature("()Lcom/sap/ip/bi/base/application/base/IModifiableListBase<Lcom/sap/ip/bi/bics/poly/provider/obj/infoObj/attribute/IMokuAttribute;>;")]
		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[]{161, 114, 108, 108})]
		private global::dramevel.ip.bi.@base.application.@base.IModifiableListBase newAttributes()
		{
			global::dramevel.ip.bi.@base.application.@base.IModifiableListBase modifiableList = global::dramevel.ip.bi.@base.application.@base.impl.ModifiableList.createModifiableList(this.getSessionAnchor());
			((global::dramevel.ip.bi.@base.@event.IEventSource)modifiableList).registerEventListener(global::dramevel.ip.bi.@base.application.@base.EventTypes.LIST_CHANGED, this);
			return modifiableList;
		}
		
		// Returns true when no semantic type is set or the semantic type supports aggregation.
		// This is the same rule as the first step of calculateResultVisibility. It decides whether
		// setResultVisibility may change anything.
		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(127)]
		internal virtual bool supportsAggregatation()
		{
			if (this.semanticType != null && !this.semanticType.supportsAggregation())
			{
				return false;
			}
			return true;
		}
		
		// Current visibility, either as set at construction or as last changed by
		// setResultVisibility.
		public override global::dramevel.ip.bi.bics.dataaccess.@base.constants.Visibility getResultVisibility()
		{
			return this.resultSetVisibility;
		}
		
		// Returns the stored list itself, not a copy.
		[Signature("()Lcom/sap/ip/bi/bics/dataaccess/base/IRestrictedModifiableList<Lcom/sap/ip/bi/bics/dataaccess/base/constants/QvCharacteristicResultAggregationType;>;")]
		public virtual global::dramevel.ip.bi.bics.dataaccess.@base.IRestrictedModifiableList getAggregationModes()
		{
			return this.aggregationTypes;
		}
		
		// Returns the hierarchy only while it is active, and null otherwise. Because getHierarchy
		// in this class returns null, the result here is null unless a subclass supplies a
		// hierarchy.
		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[]{160, 165, 103, 113, 130})]
		public override global::dramevel.ip.bi.bics.poly.provider.obj.infoObj.hierarchy.IMokuHierarchy getHierarchyIfActive()
		{
			global::dramevel.ip.bi.bics.poly.provider.obj.infoObj.hierarchy.IMokuHierarchy hierarchy = this.getHierarchy();
			if (hierarchy != null && hierarchy.isActive())
			{
				return hierarchy;
			}
			return null;
		}
		
		// Hook for building an empty literal member bound to the given hierarchy, which may be
		// null. newLiteralMember and the no-argument overload both go through it, so overriding it
		// changes how every literal member is built.
		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(203)]
		protected internal virtual global::dramevel.ip.bi.bics.poly.provider.obj.member.dimension.IMokuDimensionMemberLiteral createPresentationLiteralMember(global::dramevel.ip.bi.bics.poly.provider.obj.infoObj.hierarchy.IMokuHierarchy hierarchy)
		{
			return global::dramevel.ip.bi.bics.poly.provider.obj.member.dimension.MokuDimensionMemberLiteralUpgradeable.newInstance(this, hierarchy);
		}
		
		// Returns the caption stored at construction.
		public override string getText()
		{
			return this.text;
		}
		
		// The name is not stored. Each call asks the query view's properties for the name that
		// belongs to this dimension's id.
		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(169)]
		public override string getName()
		{
			return ((global::dramevel.ip.bi.bics.poly.provider.qv.AbstractMokuQueryView)this.getQueryView()).getProperties().getDimensionName(this.id);
		}
		
		// Resolves the null-key member through the cache or a request. If neither finds it, a
		// member is built locally from the null key, so the result is not null.
		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(357)]
		public virtual global::dramevel.ip.bi.bics.poly.provider.obj.member.dimension.IMokuDimensionMember getNullMember()
		{
			return this.getRealElseLiteral(new global::dramevel.ip.bi.bics.poly.provider.obj.member.value.special.MokuMemberValueNullKey());
		}
		
		// Unlike getNullMember, no locally built fallback is created here; the result is exactly
		// what getRealMember returns for the empty key.
		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(362)]
		public virtual global::dramevel.ip.bi.bics.poly.provider.obj.member.dimension.IMokuDimensionMember getEmptyMember()
		{
			return this.getRealMember(new global::dramevel.ip.bi.bics.poly.provider.obj.member.value.special.MokuMemberValueEmptyKey());
		}
		
		// A dimension of this class has no hierarchy. Subclasses with hierarchies override this,
		// which also changes getHierarchyIfActive and every lookup that uses it.
		public override global::dramevel.ip.bi.bics.poly.provider.obj.infoObj.hierarchy.IMokuHierarchy getHierarchy()
		{
			return null;
		}
		
		// Creates a literal member and stores name as its value under the given presentation. For
		// example, name "1000" with KEY gives a literal whose key is "1000". Nothing here checks
		// that such a member exists on the server.
		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[]{160, 201, 104, 104})]
		public virtual global::dramevel.ip.bi.bics.poly.provider.obj.member.dimension.IMokuDimensionMemberLiteral newLiteralMember(string name, global::dramevel.ip.bi.bics.poly.provider.obj.infoObj.hierarchy.IMokuHierarchy hierarchy, global::dramevel.ip.bi.bics.dataaccess.@base.constants.Presentation presentation)
		{
			global::dramevel.ip.bi.bics.poly.provider.obj.member.dimension.IMokuDimensionMemberLiteral literalMember = this.createPresentationLiteralMember(hierarchy);
			literalMember.setValue(presentation, name);
			return literalMember;
		}
		
		// Interprets the name as a key. For example, "#" yields the empty special member, and
		// "ABC" yields a literal key member bound to the given hierarchy.
		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(298)]
		public override global::dramevel.ip.bi.bics.poly.provider.obj.member.IMokuMember getMember(string name, global::dramevel.ip.bi.bics.poly.provider.obj.infoObj.hierarchy.IMokuHierarchy hierarchy)
		{
			return this.getLiteralMember(name, global::dramevel.ip.bi.bics.dataaccess.@base.constants.Presentation.KEY, hierarchy);
		}

		// Narrows the return type for IMokuDimension. The cast holds because getLiteralMember
		// already returns an IMokuDimensionMember.
		global::dramevel.ip.bi.bics.poly.provider.obj.member.dimension.IMokuDimensionMember IMokuDimension.getMember(string name, global::dramevel.ip.bi.bics.poly.provider.obj.infoObj.hierarchy.IMokuHierarchy hierarchy)
		{
			return (global::dramevel.ip.bi.bics.poly.provider.obj.member.dimension.IMokuDimensionMember)this.getMember(name, hierarchy);
		}
		
		// Special markers take precedence over literals. For example, "##" with KEY returns the
		// null special member, while "##" with a text presentation skips the special check and
		// becomes a literal whose text is "##".
		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[]{160, 193, 105, 102, 130})]
		public virtual global::dramevel.ip.bi.bics.poly.provider.obj.member.dimension.IMokuDimensionMember getLiteralMember(string value, global::dramevel.ip.bi.bics.dataaccess.@base.constants.Presentation presentation, global::dramevel.ip.bi.bics.poly.provider.obj.infoObj.hierarchy.IMokuHierarchy hierarchy)
		{
			global::dramevel.ip.bi.bics.poly.provider.obj.member.dimension.IMokuDimensionMember specialMember = this.getSpecialMember(value, presentation);
			if (specialMember != null)
			{
				return specialMember;
			}
			return this.newLiteralMember(value, hierarchy, presentation);
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[]{160, 230, 107, 127, 1, 148, 127, 1, 180})]
		private global::dramevel.ip.bi.bics.poly.provider.obj.member.dimension.IMokuDimensionMember getSpecialMember(string value, global::dramevel.ip.bi.bics.dataaccess.@base.constants.Presentation presentation)
		{
			// Only key presentations are scanned for the "#" and "##" markers; with other
			// presentations this method returns null.
			if (presentation.isKeyPresentation())
			{
				// The unescaped marker and its backslash-escaped form map to the same pair of
				// empty-key values.
				if (global::java.lang.String.instancehelper_equals("#", value) || global::java.lang.String.instancehelper_equals("\\#", value))
				{
					return this.getEscapedOrRealSpecialMember(value, new global::dramevel.ip.bi.bics.poly.provider.obj.member.value.special.MokuMemberValueEmptyKey(), new global::dramevel.ip.bi.bics.poly.provider.obj.member.value.special.MokuMemberValueEmptyEscapedKey());
				}
				// Checked after the single "#" case. Because the comparisons are exact string
				// equality, "##" cannot match the earlier test.
				if (global::java.lang.String.instancehelper_equals("##", value) || global::java.lang.String.instancehelper_equals("\\##", value))
				{
					return this.getEscapedOrRealSpecialMember(value, new global::dramevel.ip.bi.bics.poly.provider.obj.member.value.special.MokuMemberValueNullKey(), new global::dramevel.ip.bi.bics.poly.provider.obj.member.value.special.MokuMemberValueNullEscapedKey());
				}
			}
			return null;
		}
		
		// Looks up the escaped special member first, then the unescaped one. If neither exists, it
		// builds a member from the unescaped value. The choice depends only on which member
		// exists, not on whether the caller wrote "#" or "\#". Each getRealMember call may send
		// its own member request when the cache misses, so one lookup can cost up to two requests.
		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[]{160, 252, 104, 102, 130, 104, 102, 130})]
		public virtual global::dramevel.ip.bi.bics.poly.provider.obj.member.dimension.IMokuDimensionMember getEscapedOrRealSpecialMember(string value, global::dramevel.ip.bi.bics.poly.provider.obj.member.value.special.IMokuMemberValueSpecial real, global::dramevel.ip.bi.bics.poly.provider.obj.member.value.special.IMokuMemberValueSpecial escaped)
		{
			global::dramevel.ip.bi.bics.poly.provider.obj.member.dimension.IMokuDimensionMember dimMember = this.getRealMember(escaped);
			if (dimMember != null)
			{
				return dimMember;
			}
			global::dramevel.ip.bi.bics.poly.provider.obj.member.dimension.IMokuDimensionMember realMember = this.getRealMember(real);
			if (realMember != null)
			{
				return realMember;
			}
			// Fallback when neither form exists: a member built locally from the unescaped special
			// value, with no further request.
			return new global::dramevel.ip.bi.bics.poly.provider.obj.member.dimension.MokuDimensionMember(real, this);
		}
		
		// Same cache-then-request lookup as getRealMember, but a miss yields a member built
		// locally from the value, so callers get a member object even when the data source has
		// none.
		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[]{161, 8, 104, 102, 130})]
		public virtual global::dramevel.ip.bi.bics.poly.provider.obj.member.dimension.IMokuDimensionMember getRealElseLiteral(global::dramevel.ip.bi.bics.poly.provider.obj.member.value.special.IMokuMemberValueSpecial value)
		{
			global::dramevel.ip.bi.bics.poly.provider.obj.member.dimension.IMokuDimensionMember dimMember = this.getRealMember(value);
			if (dimMember != null)
			{
				return dimMember;
			}
			return new global::dramevel.ip.bi.bics.poly.provider.obj.member.dimension.MokuDimensionMember(value, this);
		}
		
		// Tries the query view's member cache by the value's key under KEY presentation. On a miss
		// it sends one request filtered to exactly that value. The cache check first avoids a
		// round trip for members that were already loaded.
		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[]{161, 16, 114, 102, 130})]
		internal virtual global::dramevel.ip.bi.bics.poly.provider.obj.member.dimension.IMokuDimensionMember getRealMember(global::dramevel.ip.bi.bics.poly.provider.obj.member.value.IMokuMemberValue value)
		{
			global::dramevel.ip.bi.bics.poly.provider.obj.member.dimension.IMokuDimensionMember member = this.getCachedMemberWithoutSpecialCheck(value.getKey(), global::dramevel.ip.bi.bics.dataaccess.@base.constants.Presentation.KEY);
			if (member != null)
			{
				return member;
			}
			// The filter holds a single member built from the value, and getSingleMember takes the
			// one member from the response.
			return this.newRequest().setFilter(new global::dramevel.ip.bi.bics.poly.provider.obj.member.dimension.IMokuDimensionMember[]{new global::dramevel.ip.bi.bics.poly.provider.obj.member.dimension.MokuDimensionMember(value, this)}).submit().getSingleMember();
		}
		
		// Goes straight to the query view's cache with the raw string, so the "#" and "##"
		// interpretation of getLiteralMember is not applied. This matters here because the key
		// being searched is itself a special key.
		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(321)]
		private global::dramevel.ip.bi.bics.poly.provider.obj.member.dimension.IMokuDimensionMember getCachedMemberWithoutSpecialCheck(string value, global::dramevel.ip.bi.bics.dataaccess.@base.constants.Presentation presentation)
		{
			return (global::dramevel.ip.bi.bics.poly.provider.obj.member.dimension.IMokuDimensionMember)((global::dramevel.ip.bi.bics.poly.provider.qv.AbstractMokuQueryView)this.getQueryView()).findCachedMember(this, null, value, presentation);
		}
		
		// Every call returns a new builder for this dimension, so separate lookups do not share
		// filter or request state.
		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(132)]
		public virtual global::dramevel.ip.bi.bics.poly.provider.conn.request.member.MokuMemberRequestBuilder newRequest()
		{
			return global::dramevel.ip.bi.bics.poly.provider.conn.request.member.MokuMemberRequestBuilder.newBuilderForDimension(this);
		}
		
		// Returns the constructor's list as stored; getAttribute and getMdAttributes both read
		// through this method.
		[Signature("()Ljava/util/List<+Lcom/sap/ip/bi/bics/poly/provider/obj/infoObj/attribute/IMokuAttribute;>;")]
		public virtual global::java.util.List getAttributes()
		{
			return this.attributes;
		}
		
		// A new factory around a new request for every call. Each getMembers overload and
		// getMemberRequest therefore starts from a clean request.
		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(547)]
		public virtual global::dramevel.ip.bi.bics.poly.provider.obj.infoObj.MokuMemberAccessFactory newMemberAccessFactory()
		{
			return new global::dramevel.ip.bi.bics.poly.provider.obj.infoObj.MokuMemberAccessFactory(this.newRequest());
		}
		
		// Uses the active hierarchy if there is one, otherwise null, and then follows the
		// key-based path of getMember(name, hierarchy).
		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(293)]
		public override global::dramevel.ip.bi.bics.poly.provider.obj.member.IMokuMember getMember(string name)
		{
			return this.getMember(name, this.getHierarchyIfActive());
		}
		
		// Despite its name, this goes through getLiteralMember. Only the special markers can reach
		// the cache or a request; any other value becomes a new literal member under the given
		// presentation and the active hierarchy.
		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(303)]
		public virtual global::dramevel.ip.bi.bics.poly.provider.obj.member.dimension.IMokuDimensionMember getCachedMember(string value, global::dramevel.ip.bi.bics.dataaccess.@base.constants.Presentation presentation)
		{
			return this.getLiteralMember(value, presentation, this.getHierarchyIfActive());
		}
		
		// Same as the overload with a hierarchy argument, using the active hierarchy or null.
		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(199)]
		public virtual global::dramevel.ip.bi.bics.poly.provider.obj.member.dimension.IMokuDimensionMemberLiteral createPresentationLiteralMember()
		{
			return this.createPresentationLiteralMember(this.getHierarchyIfActive());
		}
		
		// Recognises only the unescaped markers, by exact match: "##" returns the null member and
		// "#" returns the empty member. Unlike getSpecialMember, "\#" and "\##" are not recognised
		// here and give null, as does any other string.
		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[]{160, 154, 112, 137, 112, 137})]
		public virtual global::dramevel.ip.bi.bics.poly.provider.obj.member.dimension.IMokuDimensionMember getSpecialKeyMember(string name)
		{
			if (global::java.lang.String.instancehelper_equals(name, "##"))
			{
				return this.getNullMember();
			}
			if (global::java.lang.String.instancehelper_equals(name, "#"))
			{
				return this.getEmptyMember();
			}
			return null;
		}
		
		// Linear search through getAttributes that returns the first attribute whose name equals
		// the argument exactly, or null when none matches. If names repeat, later duplicates are
		// not reachable through this method.
		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[]{161, 95, 125, 113, 2, 232, 69})]
		public virtual global::dramevel.ip.bi.bics.poly.provider.obj.infoObj.attribute.IMokuAttribute getAttribute(string name)
		{
			global::java.util.Iterator it = this.getAttributes().iterator();
			while (it.hasNext())
			{
				global::dramevel.ip.bi.bics.poly.provider.obj.infoObj.attribute.IMokuAttribute attribute = (global::dramevel.ip.bi.bics.poly.provider.obj.infoObj.attribute.IMokuAttribute)it.next();
				if (global::java.lang.String.instancehelper_equals(attribute.getName(), name))
				{
					return attribute;
				}
			}
			return null;
		}
		
		// Bypasses the special-marker check, so "#" or "##" passed here becomes a plain literal
		// key with that text.
		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(288)]
		public virtual global::dramevel.ip.bi.bics.poly.provider.obj.member.dimension.IMokuDimensionMemberLiteral getDirectMember(string name, global::dramevel.ip.bi.bics.poly.provider.obj.infoObj.hierarchy.IMokuHierarchy hierarchy)
		{
			return this.newLiteralMember(name, hierarchy, global::dramevel.ip.bi.bics.dataaccess.@base.constants.Presentation.KEY);
		}
		
		// Returns the sorting object created at the end of construction.
		public override global::dramevel.ip.bi.bics.dataaccess.provider.queryview.optional.IProviderQvSorting getResultSetSorting()
		{
			return this.resultSetSorting;
		}
		
		// Builds the visibility from the aggregation list, the flag and the semantic type before
		// the private constructor runs; see calculateResultVisibility for the order of its checks.
		[Signature("(TT;Lcom/sap/ip/bi/bics/poly/provider/obj/infoObj/dimension/AbstractMokuDimension<+Lcom/sap/ip/bi/bics/poly/provider/qv/IMokuQueryView;>;Ljava/util/List<Lcom/sap/ip/bi/bics/poly/provider/obj/infoObj/attribute/MokuAttribute;>;Lcom/sap/ip/bi/bics/poly/provider/obj/infoObj/dimension/IMokuDimensionResultAggregationDefaultSupport;Ljava/lang/Boolean;)V")]
		[LineNumberTable(new byte[]{55, 127, 43})]
		// The result aggregations come from the shared default support, and the result-set
		// visibility is worked out from the visible aggregations and the semantic type.
		protected internal AbstractMokuDimension(global::dramevel.ip.bi.bics.poly.provider.qv.AbstractMokuQueryView queryView, string id, string text, global::dramevel.ip.bi.bics.poly.provider.type.MokuValueType memberValueType, global::dramevel.ip.bi.bics.poly.provider.type.MokuSemanticType semanticType, global::java.util.List attributes, global::java.util.List presentations, global::java.util.List defaultPresentations, global::dramevel.ip.bi.bics.poly.provider.type.MokuPresentationType textPresentationType, global::dramevel.ip.bi.bics.poly.api.util.PolyAxis defaultAxis, global::java.util.List variableSelectionCapabilities, global::java.util.List visibleAggregations, bool isConditionalAggregationVisibility, global::dramevel.ip.bi.bics.poly.provider.type.MokuAccessModeManager accessModeManager)
			: this(queryView, id, text, memberValueType, semanticType, attributes, presentations, defaultPresentations, textPresentationType, global::dramevel.ip.bi.bics.poly.provider.obj.infoObj.dimension.MokuDimensionSupportedFunctionalities.INSTANCE, defaultAxis, variableSelectionCapabilities, calculateResultVisibility(visibleAggregations, isConditionalAggregationVisibility, semanticType), accessModeManager)
		{
		}

		// Builds a dimension for the query view qv from an existing one. It copies id, text, value
		// and semantic types, presentations, default text presentation type, default axis, current
		// result visibility and the accessModeManager reference, so both dimensions share one
		// manager. Attributes and the aggregation support come from the arguments. Default
		// presentations and variable selection capabilities start as empty lists. dimension must
		// not be null, since its fields are read directly.
		public AbstractMokuDimension(global::dramevel.ip.bi.bics.poly.provider.qv.AbstractMokuQueryView qv, global::dramevel.ip.bi.bics.poly.provider.obj.infoObj.dimension.AbstractMokuDimension dimension, global::java.util.List attributes, global::dramevel.ip.bi.bics.poly.provider.obj.infoObj.dimension.IMokuDimensionResultAggregationDefaultSupport aggregationSupport, global::java.lang.Boolean supportSelectionSorting)
			: this(qv, dimension.id, dimension.text, dimension.memberValueType, dimension.semanticType, attributes, dimension.getMokuPresentations(), global::java.util.Collections.emptyList(), dimension.getDefaultTextPresentationType(), aggregationSupport, dimension.defaultAxis, global::java.util.Collections.emptyList(), dimension.resultSetVisibility, dimension.accessModeManager)
		{
		}
		
		// Returns whatever was last set, or null if nothing has been set.
		public virtual global::dramevel.ip.bi.bics.poly.provider.conn.request.member.MokuMemberCollection getCachedCollection()
		{
			return this.cachedCollection;
		}
		
		// Replaces the stored collection without firing an event; null is accepted.
		public virtual void setCachedCollection(global::dramevel.ip.bi.bics.poly.provider.conn.request.member.MokuMemberCollection memberCollection)
		{
			this.cachedCollection = memberCollection;
		}
		
		// Converts the current aggregation modes into poly aggregation types, keeping their order.
		// It returns an empty list when visibility is HIDDEN or there are no modes. For example,
		// CONDITIONAL visibility with two modes yields a new two-element list.
		[Signature("()Ljava/util/List<Lcom/sap/ip/bi/bics/poly/api/types/PolyResultAggregationType;>;")]
		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[]{97, 127, 1, 136, 113, 125, 50, 168})]
		public override global::java.util.List newPolyAggregationTypes()
		{
			if (this.getResultVisibility() == global::dramevel.ip.bi.bics.dataaccess.@base.constants.Visibility.HIDDEN || ((global::java.util.List)this.getAggregationModes()).isEmpty())
			{
				return global::java.util.Collections.emptyList();
			}
			global::java.util.ArrayList list = new global::java.util.ArrayList(((global::java.util.List)this.getAggregationModes()).size());
			global::java.util.Iterator it = ((global::java.util.List)this.getAggregationModes()).iterator();
			while (it.hasNext())
			{
				global::dramevel.ip.bi.bics.dataaccess.@base.constants.QvCharacteristicResultAggregationType aggregationType = (global::dramevel.ip.bi.bics.dataaccess.@base.constants.QvCharacteristicResultAggregationType)it.next();
				((global::java.util.List)list).add(global::dramevel.ip.bi.bics.poly.provider.type.MokuAggregationTypeResults.of(aggregationType).getPolyAggregationType());
			}
			return list;
		}
		
		// This class has no named hierarchies, so every name gives null.
		public virtual global::dramevel.ip.bi.bics.poly.provider.obj.infoObj.hierarchy.IMokuHierarchy getHierarchy(string name)
		{
			return null;
		}
		
		// The BICS value type comes from the member value type given at construction.
		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(174)]
		public override global::dramevel.ip.bi.@base.application.@base.ValueType getMemberValueType()
		{
			return this.memberValueType.getBicsValueType();
		}
		
		// The poly value type comes from the same member value type.
		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(179)]
		public override global::dramevel.ip.bi.bics.poly.api.types.PolyValueType getPolyValueType()
		{
			return this.memberValueType.getPolyValueType();
		}
		
		// The stored id, which may be null.
		public override string getId()
		{
			return this.id;
		}
		
		// Null when no semantic type was given; otherwise its BICS form.
		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(189)]
		public virtual global::dramevel.ip.bi.@base.application.@base.SemanticValueType getSemanticalType()
		{
			return this.semanticType != null ? this.semanticType.getBicsType() : null;
		}
		
		// Decided by the query view's static capabilities, not by this dimension.
		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(213)]
		public virtual bool supportsNativeExtendedResultAggregations()
		{
			return ((global::dramevel.ip.bi.bics.poly.provider.qv.AbstractMokuQueryView)this.getQueryView()).getStaticCapabilities().supportsNativeExtendedResultAggregations();
		}
		
		// Returns the result alignment of the axis that holds this dimension. Rows are checked
		// before columns, and the result is null when the dimension is on neither axis. Because
		// contains relies on equals, any dimension with the same id counts as present.
		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[]{160, 104, 118, 113, 142, 118, 113, 142})]
		public virtual global::dramevel.ip.bi.bics.poly.provider.conn.request.dimensionProperties.MokuResultMemberAlignment getResultMemberAlignment()
		{
			// The axis returned by getAxis is used without a null check, so both axes must exist
			// in the query view.
			global::dramevel.ip.bi.bics.poly.provider.qv.axis.IMokuAxis rowsAxis = ((global::dramevel.ip.bi.bics.poly.provider.qv.AbstractMokuQueryView)this.getQueryView()).getAxis(global::dramevel.ip.bi.bics.dataaccess.@base.constants.Axis.ROWS);
			if (rowsAxis.getDimensions().contains(this))
			{
				return global::dramevel.ip.bi.bics.poly.provider.conn.request.dimensionProperties.MokuResultMemberAlignment.of(rowsAxis.getResultAlignment());
			}
			global::dramevel.ip.bi.bics.poly.provider.qv.axis.IMokuAxis columnsAxis = ((global::dramevel.ip.bi.bics.poly.provider.qv.AbstractMokuQueryView)this.getQueryView()).getAxis(global::dramevel.ip.bi.bics.dataaccess.@base.constants.Axis.COLUMNS);
			if (columnsAxis.getDimensions().contains(this))
			{
				return global::dramevel.ip.bi.bics.poly.provider.conn.request.dimensionProperties.MokuResultMemberAlignment.of(columnsAxis.getResultAlignment());
			}
			return null;
		}
		
		// True when this dimension is the first characteristic on rows or columns, or the second
		// one when the first is a measure structure. For example, rows [structure, this, other]
		// gives true, and rows [other, this] gives false unless columns match.
		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[]{160, 117, 127, 6, 125, 105, 127, 51, 226, 60, 235, 71})]
		public virtual bool isOverallResultDimension()
		{
			global::dramevel.ip.bi.bics.dataaccess.@base.constants.Axis[] axis = new global::dramevel.ip.bi.bics.dataaccess.@base.constants.Axis[]{global::dramevel.ip.bi.bics.dataaccess.@base.constants.Axis.ROWS, global::dramevel.ip.bi.bics.dataaccess.@base.constants.Axis.COLUMNS};
			for (int index = 0; index < axis.Length; index++)
			{
				global::dramevel.ip.bi.bics.dataaccess.@base.constants.Axis a = axis[index];
				global::java.util.List axisComponents = ((global::dramevel.ip.bi.bics.poly.provider.qv.axis.IMokuAxis)((global::dramevel.ip.bi.bics.poly.provider.qv.AbstractMokuQueryView)this.getQueryView()).getAxis(a)).getCharacteristics();
				int size = axisComponents.size();
				// && binds tighter than ||. The size checks guard each get call, so an axis with
				// zero or one characteristic never reads a missing index.
				if (size > 0 && axisComponents.get(0).Equals(this) || (size > 1 && axisComponents.get(0) is global::dramevel.ip.bi.bics.poly.provider.obj.measure.structure.IMokuMeasureStructure && axisComponents.get(1).Equals(this)))
				{
					return true;
				}
			}
			return false;
		}
		
		// Produces "text [name]". For example, text "Country" and name "COUNTRY" give "Country
		// [COUNTRY]". getName asks the query view, so each call to this method performs that
		// lookup.
		[LineNumberTable(243)]
		[NameSig("toString", "()Ljava.lang.String;")]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override string ToString()
		{
			return new global::java.lang.StringBuilder(global::java.lang.String.valueOf(this.getText())).append(" [").append(this.getName()).append("]").ToString();
		}
		
		// Returns false without change when the dimension cannot aggregate or the value is
		// unchanged. Otherwise it stores the new value, raises the event and returns true. The
		// event is raised after the assignment, so listeners that read getResultVisibility see the
		// new value. A null argument is stored like any other value that differs.
		[LineNumberTable(new byte[]{160, 139, 107, 130, 108, 103, 118, 139, 130})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override bool setResultVisibility(global::dramevel.ip.bi.bics.dataaccess.@base.constants.Visibility resultVisibility)
		{
			if (!this.supportsAggregatation())
			{
				return false;
			}
			if (this.resultSetVisibility != resultVisibility)
			{
				this.resultSetVisibility = resultVisibility;
				// STATE_CHANGED is raised when the new value is VISIBLE, CONDITIONAL or HIDDEN,
				// and the method returns true.
				if (resultVisibility == global::dramevel.ip.bi.bics.dataaccess.@base.constants.Visibility.VISIBLE || resultVisibility == global::dramevel.ip.bi.bics.dataaccess.@base.constants.Visibility.CONDITIONAL || resultVisibility == global::dramevel.ip.bi.bics.dataaccess.@base.constants.Visibility.HIDDEN)
				{
					this.raiseEvent(global::dramevel.ip.bi.@base.application.@base.EventTypes.STATE_CHANGED);
				}
				return true;
			}
			return false;
		}
		
		// Collects the selection filters of every other info object so that member reads for this
		// dimension are restricted by the rest of the selection but not by its own. For example,
		// with selections on this dimension and on a Year dimension, only the Year component list
		// goes into the filter. Modes that exclude background filters get an empty list.
		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[]{160, 212, 107, 136, 102, 127, 18, 113, 8, 232, 69})]
		[Signature("(Lcom/sap/ip/bi/bics/poly/provider/type/MokuAccessMode;)Ljava/util/List<Lcom/sap/ip/bi/bics/poly/api/request/resultSet/filter/list/IPolyDimensionFilterList;>;")]
		public virtual global::java.util.List getBackgroundFilters(global::dramevel.ip.bi.bics.poly.provider.type.MokuAccessMode mode)
		{
			if (!mode.includesBackgroundFilters())
			{
				return global::java.util.Collections.emptyList();
			}
			global::java.util.List componentListToProjectOnto = new global::java.util.ArrayList();
			global::java.util.Iterator componentLists = ((global::dramevel.ip.bi.bics.poly.provider.qv.AbstractMokuQueryView)this.getQueryView()).getSelectionState().getCartesianProduct().getComponents().iterator();
			while (componentLists.hasNext())
			{
				global::dramevel.ip.bi.bics.poly.provider.feat.selection.IMokuComponentList selectionComponentList = (global::dramevel.ip.bi.bics.poly.provider.feat.selection.IMokuComponentList)componentLists.next();
				// The list for this dimension is dropped. Equality is by id, so any list whose
				// info object has the same id is dropped too.
				if (!selectionComponentList.getInfoObject().Equals(this))
				{
					componentListToProjectOnto.add(selectionComponentList);
				}
			}
			// Hierarchical components are matched as the selected node plus all of its
			// descendants.
			return global::dramevel.ip.bi.bics.poly.provider.conn.request.filter.MokuFilterComposite.getInstance(componentListToProjectOnto, global::dramevel.ip.bi.bics.poly.api.types.PolyHierarchicalFilteringOption.MATCHED_NODE_AND_ALL_DESCENDANTS, false).getDynamicFiltersList();
		}
		
		// Re-raises any received event as STATE_CHANGED with the original event attached. Both
		// attribute lists send their LIST_CHANGED events here, so a change to either list appears
		// to listeners as a state change of the dimension.
		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[]{160, 226, 108})]
		public override void onEvent(global::dramevel.ip.bi.@base.@event.IEvent @event)
		{
			this.raiseEvent(global::dramevel.ip.bi.@base.application.@base.EventTypes.STATE_CHANGED, @event);
		}
		
		// Reads the manager's default member access mode and casts its underlying access mode to
		// the consumer interface.
		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(395)]
		public virtual global::dramevel.ip.bi.bics.dataaccess.consumer.selector.IMemberAccessMode getDefaultMemberAccessMode()
		{
			return (global::dramevel.ip.bi.bics.dataaccess.consumer.selector.IMemberAccessMode)this.accessModeManager.getDefaultMemberAccessMode().getAccessMode();
		}
		
		// Same as above for the default result-set access mode.
		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(400)]
		public virtual global::dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQvResultSetAccessMode getDefaultResultSetAccessMode()
		{
			return (global::dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQvResultSetAccessMode)this.accessModeManager.getDefaultResultSetAccessMode().getAccessMode();
		}
		
		// Current member access mode, unwrapped from the manager's MokuAccessMode.
		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(405)]
		public virtual global::dramevel.ip.bi.bics.dataaccess.consumer.selector.IMemberAccessMode getMemberAccessMode()
		{
			return (global::dramevel.ip.bi.bics.dataaccess.consumer.selector.IMemberAccessMode)this.accessModeManager.getMokuMemberAccessMode().getAccessMode();
		}
		
		// Current result-set access mode, unwrapped the same way.
		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(410)]
		public virtual global::dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQvResultSetAccessMode getResultSetAccessMode()
		{
			return (global::dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQvResultSetAccessMode)this.accessModeManager.getMokuResultSetAccessMode().getAccessMode();
		}
		
		// Supplied by the manager as it is.
		[Signature("()Ljava/util/List<Lcom/sap/ip/bi/bics/dataaccess/consumer/selector/IAccessMode;>;")]
		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(415)]
		public virtual global::java.util.List getMemberAccessModes()
		{
			return this.accessModeManager.getMemberAccessModes();
		}
		
		// Supplied by the manager as it is.
		[Signature("()Ljava/util/List<Lcom/sap/ip/bi/bics/dataaccess/consumer/selector/IAccessMode;>;")]
		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(420)]
		public virtual global::java.util.List getResultSetAccessModes()
		{
			return this.accessModeManager.getResultSetAccessModes();
		}
		
		// Delegates to the manager. Unlike setResultVisibility, no STATE_CHANGED event is raised
		// here.
		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[]{161, 55, 108})]
		public virtual void setMemberAccessMode(global::dramevel.ip.bi.bics.dataaccess.consumer.selector.IMemberAccessMode mode)
		{
			this.accessModeManager.setMemberAccessMode(mode);
		}
		
		// Delegates to the manager without raising an event.
		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[]{161, 60, 108})]
		public virtual void setResultSetAccessMode(global::dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQvResultSetAccessMode mode)
		{
			this.accessModeManager.setResultSetAccessMode(mode);
		}
		
		// Decided by the read-mode capabilities of the query view, not by this dimension.
		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(435)]
		public virtual bool supportsResultSetAccessModes()
		{
			return ((global::dramevel.ip.bi.bics.poly.provider.qv.AbstractMokuQueryView)this.getQueryView()).getStaticCapabilities().getReadModeCapabilities().supportsResultSetAccessModes();
		}
		
		// Returns the wrapped mode itself, not the unwrapped consumer interface.
		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(440)]
		public virtual global::dramevel.ip.bi.bics.poly.provider.type.MokuAccessMode getMokuMemberAccessMode()
		{
			return this.accessModeManager.getMokuMemberAccessMode();
		}
		
		// Returns the wrapped result-set mode from the manager.
		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(445)]
		public virtual global::dramevel.ip.bi.bics.poly.provider.type.MokuAccessMode getMokuResultSetAccessMode()
		{
			return this.accessModeManager.getMokuResultSetAccessMode();
		}
		
		// Looks the capability up in the set fixed at construction.
		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(450)]
		public override bool supports(global::dramevel.ip.bi.bics.dataaccess.provider.@base.CapabilityBase capability)
		{
			return this.capabilities.contains(capability);
		}
		
		// List from the same fixed capability set.
		[Signature("()Ljava/util/List<Lcom/sap/ip/bi/bics/dataaccess/provider/base/CapabilityBase;>;")]
		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(455)]
		public override global::java.util.List getSupportedCapabilities()
		{
			return this.capabilities.getSupportedCapabilities();
		}
		
		// Live event-wired list; adding or removing items fires STATE_CHANGED on this dimension
		// through onEvent.
		[Signature("()Ljava/util/List<Lcom/sap/ip/bi/bics/poly/provider/obj/infoObj/attribute/IMokuAttribute;>;")]
		public virtual global::java.util.List getMemberAccessAttributes()
		{
			return this.memberAccessAttributes;
		}
		
		// Live event-wired list that behaves the same way as the member access attributes.
		[Signature("()Ljava/util/List<Lcom/sap/ip/bi/bics/poly/provider/obj/infoObj/attribute/IMokuAttribute;>;")]
		public virtual global::java.util.List getResultSetAttributes()
		{
			return this.resultSetAttributes;
		}
		
		// Metadata view of the attributes, identical to getAttributes.
		[Signature("()Ljava/util/List<+Lcom/sap/ip/bi/bics/poly/provider/obj/infoObj/attribute/IMokuAttribute;>;")]
		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(491)]
		public virtual global::java.util.List getMdAttributes()
		{
			return this.getAttributes();
		}
		
		// Same object as getMemberSorting, typed as the provider interface.
		public override global::dramevel.ip.bi.bics.dataaccess.provider.selector.optional.IProviderSorting getMemberAccessSorting()
		{
			return this.memberSorting;
		}
		
		public virtual global::dramevel.ip.bi.bics.poly.provider.obj.infoObj.dimension.MokuMemberAccessSorting getMemberSorting()
		{
			return this.memberSorting;
		}
		
		// Does nothing in this class; subclasses with hierarchies can override it.
		public virtual void updateHierarchy(string hierarchyName)
		{
		}
		
		// Hashes only the id, matching equals. A null id hashes to 31; otherwise the result is 31
		// plus the string's hash code.
		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[]{161, 147, 98, 127, 3})]
		public override int hashCode()
		{
			int prime = 31;
			int result = 1;
			result = prime * result + (this.id != null ? this.id.GetHashCode() : 0);
			return result;
		}
		
		// Two instances of this class or any subclass are equal when their ids are equal or both
		// null, whatever their text, query view or subclass. Collection lookups such as contains
		// and the background-filter exclusion depend on this.
		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[]{161, 154, 103, 130, 102, 130, 107, 130, 103, 107, 107, 130, 118, 130})]
		public override bool equals(object obj)
		{
			if (this == obj)
			{
				return true;
			}
			if (obj == null)
			{
				return false;
			}
			if (!(obj is global::dramevel.ip.bi.bics.poly.provider.obj.infoObj.dimension.AbstractMokuDimension))
			{
				return false;
			}
			global::dramevel.ip.bi.bics.poly.provider.obj.infoObj.dimension.AbstractMokuDimension other = (global::dramevel.ip.bi.bics.poly.provider.obj.infoObj.dimension.AbstractMokuDimension)obj;
			if (this.id == null)
			{
				if (other.id != null)
				{
					return false;
				}
			}
			else
			{
				if (!global::java.lang.String.instancehelper_equals(this.id, other.id))
				{
					return false;
				}
			}
			return true;
		}
		
		// Builds a new factory and fetches the members with the given names.
		[Signature("(Ljava/util/List;)Ljava/util/List<+Lcom/sap/ip/bi/bics/poly/provider/obj/member/IMokuMember;>;")]
		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(552)]
		public override global::java.util.List getMembers(global::java.util.List names)
		{
			return this.newMemberAccessFactory().getMembers(names);
		}
		
		// Builds a new factory and fetches all members.
		[Signature("()Ljava/util/List<Lcom/sap/ip/bi/bics/poly/provider/obj/member/dimension/IMokuDimensionMember;>;")]
		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(557)]
		public override global::java.util.List getMembers()
		{
			return this.newMemberAccessFactory().getMembers();
		}
		
		// Builds a new factory and fetches at most maxMembers members.
		[Signature("(I)Ljava/util/List<Lcom/sap/ip/bi/bics/poly/provider/obj/member/dimension/IMokuDimensionMember;>;")]
		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(562)]
		public override global::java.util.List getMembers(int maxMembers)
		{
			return this.newMemberAccessFactory().getMembers(maxMembers);
		}
		
		// Builds a new factory and fetches the members that match the selection.
		[Signature("(Lcom/sap/ip/bi/bics/dataaccess/provider/selector/selection/members/IProviderComponent;)Ljava/util/List<Lcom/sap/ip/bi/bics/poly/provider/obj/member/dimension/IMokuDimensionMember;>;")]
		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(567)]
		public override global::java.util.List getMembers(global::dramevel.ip.bi.bics.dataaccess.provider.selector.selection.members.IProviderComponent selection)
		{
			return this.newMemberAccessFactory().getMembers(selection);
		}
		
		// Selection-based fetch with an upper limit on the number of members.
		[Signature("(Lcom/sap/ip/bi/bics/dataaccess/provider/selector/selection/members/IProviderComponent;I)Ljava/util/List<Lcom/sap/ip/bi/bics/poly/provider/obj/member/dimension/IMokuDimensionMember;>;")]
		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(572)]
		public override global::java.util.List getMembers(global::dramevel.ip.bi.bics.dataaccess.provider.selector.selection.members.IProviderComponent selection, int maxMembers)
		{
			return this.newMemberAccessFactory().getMembers(selection, maxMembers);
		}
		
		// Any call with a space restriction throws UnsupportedOperationException, without looking
		// at either argument.
		[Signature("(Lcom/sap/ip/bi/bics/dataaccess/provider/selector/selection/IProviderSelection;Lcom/sap/ip/bi/bics/dataaccess/provider/selector/selection/members/IProviderComponent;)Ljava/util/List<Lcom/sap/ip/bi/bics/poly/provider/obj/member/dimension/IMokuDimensionMember;>;")]
		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(577)]
		public override global::java.util.List getMembers(global::dramevel.ip.bi.bics.dataaccess.provider.selector.selection.IProviderSelection spaceRestriction, global::dramevel.ip.bi.bics.dataaccess.provider.selector.selection.members.IProviderComponent searchSelection)
		{
			throw global::java.lang.Throwable.__unmap(new global::java.lang.UnsupportedOperationException("spaceRestrictions are not supported by this provider"));
		}
		
		// Same as the overload above, whatever the limit.
		[Signature("(Lcom/sap/ip/bi/bics/dataaccess/provider/selector/selection/IProviderSelection;Lcom/sap/ip/bi/bics/dataaccess/provider/selector/selection/members/IProviderComponent;I)Ljava/util/List<Lcom/sap/ip/bi/bics/poly/provider/obj/member/dimension/IMokuDimensionMember;>;")]
		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(582)]
		public override global::java.util.List getMembers(global::dramevel.ip.bi.bics.dataaccess.provider.selector.selection.IProviderSelection spaceRestriction, global::dramevel.ip.bi.bics.dataaccess.provider.selector.selection.members.IProviderComponent searchSelection, int maxMembers)
		{
			throw global::java.lang.Throwable.__unmap(new global::java.lang.UnsupportedOperationException("spaceRestrictions are not supported by this provider"));
		}
		
		// Returns the request prepared by a new factory; it is not submitted here.
		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(587)]
		public virtual global::dramevel.ip.bi.bics.poly.provider.conn.request.member.MokuMemberRequest getMemberRequest()
		{
			return this.newMemberAccessFactory().getMemberRequest();
		}
		
		// The axis given at construction, possibly null.
		public override global::dramevel.ip.bi.bics.poly.api.util.PolyAxis getDefaultAxis()
		{
			return this.defaultAxis;
		}
		
		// Forwards to getMember(name, hierarchy) under the signature with the wider IMokuMember
		// return type.
		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(1)]
		[Modifiers(Modifiers.Synthetic | Modifiers.Bridge | Modifiers.Public)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		[NameSig("getMember", "(Ljava.lang.String;Ldramevel.ip.bi.bics.poly.provider.obj.infoObj.hierarchy.IMokuHierarchy;)Ldramevel.ip.bi.bics.poly.provider.obj.member.IMokuMember;")]
		public virtual global::dramevel.ip.bi.bics.poly.provider.obj.member.IMokuMember __n839df2e714f61d88f0e438f7(string s, global::dramevel.ip.bi.bics.poly.provider.obj.infoObj.hierarchy.IMokuHierarchy imh)
		{
			return this.getMember(s, imh);
		}
		
		// Forwards to getNullMember with the provider member return type.
		[Modifiers(Modifiers.Synthetic | Modifiers.Bridge | Modifiers.Public)]
		[NameSig("getNullMember", "()Ldramevel.ip.bi.bics.dataaccess.provider.selector.IProviderInfoObjectMember;")]
		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(1)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		public virtual global::dramevel.ip.bi.bics.dataaccess.provider.selector.IProviderInfoObjectMember __ne67d20c0ad4e2a0b8d61a64d()
		{
			return this.getNullMember();
		}
		
		// Forwards to getCachedMember, so the special-marker rules of getLiteralMember apply.
		[MethodImpl(MethodImplOptions.NoInlining)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		[NameSig("getCachedMember", "(Ljava.lang.String;Ldramevel.ip.bi.bics.dataaccess.base.constants.Presentation;)Ldramevel.ip.bi.bics.dataaccess.provider.selector.IProviderInfoObjectMember;")]
		[Modifiers(Modifiers.Synthetic | Modifiers.Bridge | Modifiers.Public)]
		[LineNumberTable(1)]
		public override global::dramevel.ip.bi.bics.dataaccess.provider.selector.IProviderInfoObjectMember __n6354441e874d2fee7a56a6f7(string s, global::dramevel.ip.bi.bics.dataaccess.@base.constants.Presentation p)
		{
			return this.getCachedMember(s, p);
		}
		
		// Forwards to createPresentationLiteralMember, which uses the active hierarchy.
		[LineNumberTable(1)]
		[Modifiers(Modifiers.Synthetic | Modifiers.Bridge | Modifiers.Public)]
		[NameSig("createPresentationLiteralMember", "()Ldramevel.ip.bi.bics.dataaccess.provider.selector.optional.IProviderLiteralMember;")]
		[MethodImpl(MethodImplOptions.NoInlining)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		public override global::dramevel.ip.bi.bics.dataaccess.provider.selector.optional.IProviderLiteralMember __nfd8df682f42d3816ab092b51()
		{
			return this.createPresentationLiteralMember();
		}
		
		// Forwards to getEmptyMember.
		[MethodImpl(MethodImplOptions.NoInlining)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		[NameSig("getEmptyMember", "()Ldramevel.ip.bi.bics.dataaccess.provider.selector.IProviderInfoObjectMember;")]
		[Modifiers(Modifiers.Synthetic | Modifiers.Bridge | Modifiers.Public)]
		[LineNumberTable(1)]
		public virtual global::dramevel.ip.bi.bics.dataaccess.provider.selector.IProviderInfoObjectMember __n4ea42f658bb8558701993f92()
		{
			return this.getEmptyMember();
		}
		
		// Forwards to getSpecialKeyMember, which matches only the unescaped markers.
		[MethodImpl(MethodImplOptions.NoInlining)]
		[Modifiers(Modifiers.Synthetic | Modifiers.Bridge | Modifiers.Public)]
		[LineNumberTable(1)]
		[NameSig("getSpecialKeyMember", "(Ljava.lang.String;)Ldramevel.ip.bi.bics.dataaccess.provider.selector.IProviderInfoObjectMember;")]
		[EditorBrowsable(EditorBrowsableState.Never)]
		public virtual global::dramevel.ip.bi.bics.dataaccess.provider.selector.IProviderInfoObjectMember __n62bf89d24f2ef8dda3746405(string s)
		{
			return this.getSpecialKeyMember(s);
		}
		
		// Forwards to getAttribute with the poly attribute return type.
		[NameSig("getAttribute", "(Ljava.lang.String;)Ldramevel.ip.bi.bics.poly.api.query.infoObject.IPolyAttribute;")]
		[LineNumberTable(1)]
		[Modifiers(Modifiers.Synthetic | Modifiers.Bridge | Modifiers.Public)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual global::dramevel.ip.bi.bics.poly.api.query.infoObject.IPolyAttribute __nad62fb96b6cd0f83462a24af(string s)
		{
			return this.getAttribute(s);
		}
		
		// Forwards to getDirectMember, which does not interpret the special markers.
		[MethodImpl(MethodImplOptions.NoInlining)]
		[Modifiers(Modifiers.Synthetic | Modifiers.Bridge | Modifiers.Public)]
		[LineNumberTable(1)]
		[NameSig("getDirectMember", "(Ljava.lang.String;Ldramevel.ip.bi.bics.poly.provider.obj.infoObj.hierarchy.IMokuHierarchy;)Ldramevel.ip.bi.bics.poly.provider.obj.member.IMokuMember;")]
		[EditorBrowsable(EditorBrowsableState.Never)]
		public override global::dramevel.ip.bi.bics.poly.provider.obj.member.IMokuMember __n598282c6fe49b8ef9926f803(string s, global::dramevel.ip.bi.bics.poly.provider.obj.infoObj.hierarchy.IMokuHierarchy imh)
		{
			return this.getDirectMember(s, imh);
		}
		
		// Forwards to getResultSetSorting.
		[Modifiers(Modifiers.Synthetic | Modifiers.Bridge | Modifiers.Public)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		[LineNumberTable(1)]
		[NameSig("getResultSetSorting", "()Ldramevel.ip.bi.bics.dataaccess.provider.queryview.optional.IProviderQvSorting;")]
		public virtual global::dramevel.ip.bi.bics.dataaccess.provider.queryview.optional.IProviderQvSorting __n9030530e0e9c40149e25642e()
		{
			return this.getResultSetSorting();
		}
		
		// Interface form of getAttribute for the poly dimension API.
		[HideFromJava]
		global::dramevel.ip.bi.bics.poly.api.query.infoObject.IPolyAttribute global::dramevel.ip.bi.bics.poly.api.query.infoObject.IPolyDimension.getAttribute(string a)
		{
			return getAttribute(a);
		}
		
		// Goes through the forwarding method above, which ends in getResultSetSorting.
		[HideFromJava]
		global::dramevel.ip.bi.bics.dataaccess.provider.queryview.optional.IProviderQvSorting global::dramevel.ip.bi.bics.dataaccess.provider.queryview.IProviderQvCharacteristic.getResultSetSorting()
		{
			return this.__n9030530e0e9c40149e25642e();
		}
		
		// Resolves through getMember(name), which uses the active hierarchy.
		[HideFromJava]
		global::dramevel.ip.bi.bics.dataaccess.provider.selector.IProviderInfoObjectMember global::dramevel.ip.bi.bics.dataaccess.provider.selector.optional.IProviderMemberAccessSupport.getMember(string a)
		{
			return getMember(a);
		}
		
		// Forwards the interface call to the class's own forwarding method for component lists.
		[HideFromJava]
		global::dramevel.ip.bi.bics.dataaccess.provider.selector.selection.members.IProviderComponentList global::dramevel.ip.bi.bics.dataaccess.provider.selector.optional.IProviderMemberAccessSupport.createSelectionComponentList()
		{
			return this.__n483697d0bc6e995ff2bb84d9();
		}
		
		// Goes through the forwarding method that ends in createPresentationLiteralMember.
		[HideFromJava]
		global::dramevel.ip.bi.bics.dataaccess.provider.selector.optional.IProviderLiteralMember global::dramevel.ip.bi.bics.dataaccess.provider.selector.optional.IProviderMemberAccessSupport.createPresentationLiteralMember()
		{
			return this.__nfd8df682f42d3816ab092b51();
		}
		
		// Interface form of getAttribute for the provider attribute container.
		[HideFromJava]
		global::dramevel.ip.bi.bics.dataaccess.provider.selector.optional.IProviderAttribute global::dramevel.ip.bi.bics.dataaccess.provider.selector.optional.IProviderAttributeContainer.getAttribute(string a)
		{
			return getAttribute(a);
		}
		
		// Goes through the forwarding method that ends in getCachedMember.
		[HideFromJava]
		global::dramevel.ip.bi.bics.dataaccess.provider.selector.IProviderInfoObjectMember global::dramevel.ip.bi.bics.dataaccess.provider.selector.optional.IProviderMemberAccessCacheSupport.getCachedMember(string a, global::dramevel.ip.bi.bics.dataaccess.@base.constants.Presentation b)
		{
			return this.__n6354441e874d2fee7a56a6f7(a, b);
		}
		
		// Interface form of getMember(name) for IMokuInfoObject.
		[HideFromJava]
		global::dramevel.ip.bi.bics.poly.provider.obj.member.IMokuMember global::dramevel.ip.bi.bics.poly.provider.obj.infoObj.IMokuInfoObject.getMember(string a)
		{
			return getMember(a);
		}
		
		// Interface form of getNullMember.
		[HideFromJava]
		global::dramevel.ip.bi.bics.poly.provider.obj.member.IMokuMember global::dramevel.ip.bi.bics.poly.provider.obj.infoObj.IMokuSpecialKeyMembersAccessor.getNullMember()
		{
			return getNullMember();
		}
		
		// Interface form of getEmptyMember.
		[HideFromJava]
		global::dramevel.ip.bi.bics.poly.provider.obj.member.IMokuMember global::dramevel.ip.bi.bics.poly.provider.obj.infoObj.IMokuSpecialKeyMembersAccessor.getEmptyMember()
		{
			return getEmptyMember();
		}
		
		// Interface form of getSpecialKeyMember.
		[HideFromJava]
		global::dramevel.ip.bi.bics.poly.provider.obj.member.IMokuMember global::dramevel.ip.bi.bics.poly.provider.obj.infoObj.IMokuSpecialKeyMembersAccessor.getSpecialKeyMember(string a)
		{
			return getSpecialKeyMember(a);
		}
		
		// Provider-interface form of getNullMember.
		[HideFromJava]
		global::dramevel.ip.bi.bics.dataaccess.provider.selector.IProviderInfoObjectMember global::dramevel.ip.bi.bics.dataaccess.provider.selector.optional.IProviderSpecialKeyMembersAccessor.getNullMember()
		{
			return getNullMember();
		}
		
		// Provider-interface form of getEmptyMember.
		[HideFromJava]
		global::dramevel.ip.bi.bics.dataaccess.provider.selector.IProviderInfoObjectMember global::dramevel.ip.bi.bics.dataaccess.provider.selector.optional.IProviderSpecialKeyMembersAccessor.getEmptyMember()
		{
			return getEmptyMember();
		}
		
		// Provider-interface form of getSpecialKeyMember.
		[HideFromJava]
		global::dramevel.ip.bi.bics.dataaccess.provider.selector.IProviderInfoObjectMember global::dramevel.ip.bi.bics.dataaccess.provider.selector.optional.IProviderSpecialKeyMembersAccessor.getSpecialKeyMember(string a)
		{
			return getSpecialKeyMember(a);
		}
	}
}
