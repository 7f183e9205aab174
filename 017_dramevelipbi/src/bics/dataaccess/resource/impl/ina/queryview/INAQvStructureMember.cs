/*
 * Represents one measure of a query-view structure, built either from a JSON measure description
 * or with fixed numeric defaults. It exposes that measure as a member, a presentation value, a
 * blending source and a hierarchy node. The JSON constructor reads the name, description,
 * aggregation, SQL type and semantic type, and derives the value type and fraction digits from
 * them. Raw member details are kept only for derived measures or measures with exception
 * aggregation. Qualified names are prefixed with the owning structure's query view name, so the
 * assign methods must re-key the blended structure's member cache when a member moves to another
 * structure.
 */
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;

using IKVM.Attributes;

using java;
using java.io;
using java.lang;
using java.text;
using java.util;

using dramevel.ip.bi.bics.dataaccess.provider.queryview;
using dramevel.ip.bi.bics.dataaccess.provider.queryview.optional.blending;
using dramevel.ip.bi.bics.dataaccess.provider.selector;
using dramevel.ip.bi.bics.dataaccess.provider.selector.optional;
using dramevel.ip.bi.bics.dataaccess.provider.selector.optional.hierarchy;
using dramevel.ip.bi.bics.dataaccess.resource.impl.ina.util;
using dramevel.ip.bi.bics.dataaccess.resource.impl.ina.queryview.hierarchy;
using dramevel.ip.bi.bics.dataaccess.resource.impl.ina.queryview.resultset;
using dramevel.ip.bi.bics.json.api;
using dramevel.ip.bi.bics.service.connection.ina.impl;
using dramevel.ip.bi.bics.dataaccess.@base.constants;
using dramevel.ip.bi.@base.application.@base;
using dramevel.ip.bi.@base.@event;
using dramevel.ip.bi.@base.service.session;

using ValueType = dramevel.ip.bi.@base.application.@base.ValueType;

namespace dramevel.ip.bi.bics.dataaccess.resource.impl.ina.queryview {
	/// <remarks>
	/// Package-Info: dramevel.ip.bi.bics.dataaccess.resource.impl.ina.queryview
	/// </remarks>
	[Implements(new string[]{"dramevel.ip.bi.bics.dataaccess.provider.queryview.IProviderQvStructureMember", "dramevel.ip.bi.bics.dataaccess.resource.impl.ina.queryview.IINAQvStructureMemberDetails", "dramevel.ip.bi.bics.dataaccess.provider.selector.optional.IProviderPresentationMemberSupport", "dramevel.ip.bi.bics.dataaccess.provider.queryview.optional.blending.IProviderBlendedObjectSourceAccess", "dramevel.ip.bi.bics.dataaccess.provider.selector.optional.hierarchy.IProviderNode"})]
	public partial class INAQvStructureMember : EventSource, IProviderQvStructureMember, IINAQvStructureMemberDetails, IProviderPresentationMemberSupport, IProviderBlendedObjectSourceAccess, IProviderNode {
		// Owning structure, replaced by assignToNewStructureForValidation; changing it changes
		// what getName(true) returns.
		internal dramevel.ip.bi.bics.dataaccess.resource.impl.ina.queryview.INAQvStructure structure;

		
		[Modifiers(Modifiers.Private | Modifiers.Final)]
		private readonly int scalingFactor = 0;
		
		// Taken from the DECIMAL scale in the SQL type, else the value type's default precision;
		// the structure-only constructor sets 7.
		[Modifiers(Modifiers.Private | Modifiers.Final)]
		private int fracDigits;
		
		[Modifiers(Modifiers.Private | Modifiers.Final)]
		private DataCell.AggregationMode aggregationMode;
		
		private ValueType valueType;
		
		[Modifiers(Modifiers.Private | Modifiers.Final)]
		[Signature("Ljava/util/List<Lcom/sap/ip/bi/bics/dataaccess/resource/impl/ina/queryview/INAQvStructureMember;>;")]
		private List children = null;
		
		[Modifiers(Modifiers.Private | Modifiers.Final)]
		private INAQvStructureHierarchy hierarchy = null;
		
		protected internal string uniqueKeyInHierarchy = null;
		
		// When non-null, getJSONObject returns this object as-is instead of building a name and
		// selection object.
		[Modifiers(Modifiers.Private | Modifiers.Final)]
		private IJsonObject memberDetails;
		
		protected internal string name;
		
		protected internal string description;
		
		private string displayFolder;
		
		private string semanticType;
		
		protected internal INACurrencyUnitInfo currencyUnitInfo;
		
		// Decides whether getName(), getValue for key presentation and ToString return the
		// qualified or plain name; false until setUseQualifiedName is called.
		private bool useQualifiedNameAsDefault;
		
		private INAQvStructureHierarchyLevel level;
		
		private INAQvStructureMember parent;
		
		[LineNumberTable(130)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual string getName(bool isQualified) {
			// For example, query view qualified name Q and name Revenue give Q.Revenue.
			// String.valueOf turns a null qualified name into the text null rather than failing.
			return isQualified != false ? new StringBuilder(java.lang.String.valueOf((object)((INAQvAbstractCharacteristic)this.getInfoObject()).getQueryView().getQualifiedName())).append(".").append(this.name).ToString() : this.name;
		}
		
		[LineNumberTable(new byte[] {160, 164, 107, 142})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual int getLevelNumber() {
			// Members without an assigned level report level 0.
			if (this.level != null)
				return this.level.getLevelNumber();
			return 0;
		}
		
		public virtual INAQvStructure getInfoObject() {
			return this.structure;
		}
		
		public virtual ValueType getValueType() {
			return this.valueType;
		}
		
		public virtual string getSemanticType() {
			return this.semanticType;
		}
		
		public virtual int getFracDigits() {
			return this.fracDigits;
		}
		
		public virtual DataCell.AggregationMode getAggregationMode() {
			return this.aggregationMode;
		}
		
		public virtual INACurrencyUnitInfo getCurrencyUnitInformation() {
			return this.currencyUnitInfo;
		}
		
		// Reads a measure from JSON; name, description, aggregation, SQL type and semantic type
		// are read directly, while display folder, member type, exception aggregation and member
		// details are checked with has first.
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal INAQvStructureMember(INAQvStructure structure, IJsonObject structureMember) {
			
			this.scalingFactor = 0;
			this.children = null;
			this.hierarchy = null;
			this.uniqueKeyInHierarchy = null;
			this.structure = structure;
			this.name = structureMember.getString("[Measures].[Name]");
			this.description = structureMember.getString("[Measures].[Description]");
			int aggregation = structureMember.getInt("[Measures].[Aggregation]");
			// The integer aggregation code is mapped through InaAggregationMode to the BICS
			// aggregation mode.
			this.aggregationMode = InaAggregationMode.of(aggregation).getBicsAggregationMode();
			// A missing display folder becomes the empty string, not null.
			this.displayFolder = !structureMember.has("[Measures].[DisplayFolder]") ? "" : structureMember.getString("[Measures].[DisplayFolder]");
			string string1 = structureMember.getString("[Measures].[SQLType]");
			this.valueType = INAConverter.convertMeasureSQLTypeToValueType(string1);
			// For example, SQL type DECIMAL(15,2) gives 2 fraction digits.
			this.fracDigits = this.getMaxPrecision(this.valueType, string1);
			// A DOUBLE with no fraction digits, such as DECIMAL(10,0), is treated as INTEGER.
			if (this.fracDigits == 0 && this.valueType == ValueType.DOUBLE)
				this.valueType = ValueType.INTEGER;
			// Count aggregations force LONG whatever the SQL type said; because this runs after
			// the INTEGER step, it takes precedence.
			if (this.aggregationMode == DataCell.AggregationMode.COUNT || this.aggregationMode == DataCell.AggregationMode.COUNT_DISTINCT)
				this.valueType = ValueType.LONG;
			this.semanticType = structureMember.getString("[Measures].[SemanticType]");
			// Currency or unit information is created only for a non-null, non-empty semantic
			// type.
			if (this.semanticType != null && !java.lang.String.instancehelper_isEmpty(this.semanticType))
				this.currencyUnitInfo = new INACurrencyUnitInfo(this, this.getSemanticType());
			bool isDerived;
			// A measure without a member type counts as derived; only BASE_MEASURE is non-derived.
			if (!structureMember.has("[Measures].[MemberType]")) {
				isDerived = true;
			}  else {
				INAMeasureType inaMeasureType = INAMeasureType.of(structureMember.getInt("[Measures].[MemberType]"));
				isDerived = inaMeasureType != INAMeasureType.BASE_MEASURE;
			}
			bool hasMemberDetails;
			// Exception aggregation counts only when the key is present with a value other than
			// 1000.
			if (!structureMember.has("[Measures].[ExceptionAggregation]")) {
				hasMemberDetails = false;
			}  else {
				int exceptionAggregation = structureMember.getInt("[Measures].[ExceptionAggregation]");
				hasMemberDetails = exceptionAggregation != 1000;
			}
			// Details are kept only when the measure is derived or has exception aggregation and
			// the details key exists; otherwise null makes getJSONObject build its default object.
			this.memberDetails = (isDerived || hasMemberDetails) && structureMember.has("[Measures].[MemberDetails]") ? structureMember.getJSONObject("[Measures].[MemberDetails]") : (IJsonObject)null;
		}
		
		[LineNumberTable(217)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual string getName() {
			return this.getName(this.useQualifiedNameAsDefault);
		}
		
		[LineNumberTable(new byte[] {160, 122, 124, 135})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual string getText() {
			// A null or empty description falls back to the name.
			return this.description == null || java.lang.String.instancehelper_length(this.description) <= 0 ? this.name : this.description;
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual IJsonObject getJSONObject(bool isQualified) {
			// Stored details win regardless of isQualified; otherwise the result has the form
			// {Name: n, Selection: {MeasureOperand: n}}, where n comes from getName(isQualified).
			if (this.memberDetails != null)
				return this.memberDetails;
			IJsonObject jsonObject1 = JsonService.newJsonObject();
			string name = this.getName(isQualified);
			jsonObject1.put("Name", name);
			IJsonObject jsonObject2 = JsonService.newJsonObject();
			jsonObject2.put("MeasureOperand", name);
			jsonObject1.put("Selection", jsonObject2);
			return jsonObject1;
		}
		
		public virtual string getUniqueKeyInHierarchy() {
			return this.uniqueKeyInHierarchy;
		}
		
		public virtual IProviderNode getParent() {
			return (IProviderNode)this.parent;
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		private int getMaxPrecision(ValueType valueType, string sqlType) {
			// Upper-casing with a fixed locale lets lower-case SQL types match the DECIMAL( prefix
			// regardless of the default locale. The scale is the text between the first comma and
			// the first closing parenthesis: DECIMAL(17,3) gives 3. If there is no comma, the
			// parenthesis comes first, or the text is not a plain integer (DECIMAL(17, 3) with a
			// space fails parseInt), the default precision is used.
			sqlType = java.lang.String.instancehelper_toUpperCase(sqlType, Locale.ENGLISH);
			if (java.lang.String.instancehelper_startsWith(sqlType, "DECIMAL(")) {
				int commaIndex = java.lang.String.instancehelper_indexOf(sqlType, ",");
				int closeIndex = java.lang.String.instancehelper_indexOf(sqlType, ")");
				if (commaIndex > 0 && closeIndex > commaIndex) {
					try {
						int int32 = Integer.parseInt(java.lang.String.instancehelper_substring(sqlType, commaIndex + 1, closeIndex));
						return int32;
					}  catch (NumberFormatException) {
					}
				}
			}
			return valueType.getDefaultPrecision();
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual string getValue(Presentation presentation) {
			// Key presentation returns the name in its default qualified or plain form; any other
			// presentation returns the text.
			return presentation.isKeyPresentation() ? this.getName() : this.getText();
		}
		
		[LineNumberTable(299)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual string getValue(Presentation presentation, PresentationType presentationType) {
			// The presentation type does not affect the result.
			return this.getValue(presentation);
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual void assignToNewStructureForValidation(INAQvStructure newStructure) {
			// The qualified name is read before and after the switch so the new structure's
			// blended structure can move this member from its old cache key to its new one.
			// Passing null or the current structure does nothing.
			if (newStructure != null && this.structure != newStructure) {
				string name = this.getName(true);
				this.structure = newStructure;
				string name2 = this.getName(true);
				newStructure.getBlendedStructure().updateMemberCache(name, name2, this);
			}
		}
		
		public virtual void setParent(INAQvStructureMember parent) {
			this.parent = parent;
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual void assignToNewStructureAndUpdateCache(INAQvStructure newStructure) {
			// Removal from the old structure's cache happens before the switch and is skipped when
			// that structure is blended; afterwards the member is added to the new structure's
			// cache.
			if (newStructure == null)
				return;
			if (!this.structure.isBlended())
				this.structure.removeMemberFromCache(this);
			this.assignToNewStructureForValidation(newStructure);
			this.structure.addMemberToCache((IProviderInfoObjectMember)this);
			((INAQvAbstractCharacteristic)this.structure).getQueryView().getDataCells();
		}
		
		[LineNumberTable(350)]
		[NameSig("toString", "()Ljava.lang.String;")]
		public override string ToString() {
			return this.getName();
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual void setHierarchyLevel(int level) {
			// The level object comes from the structure's hierarchy, so the structure must already
			// have one.
			this.level = ((dramevel.ip.bi.bics.dataaccess.resource.impl.ina.queryview.hierarchy.INAQvStructureHierarchy)this.structure.getHierarchy()).getNewLevel(level);
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual void addChild(INAQvStructureMember child) {
			// The back-link is set first so the child's getParent and hasParent reflect this
			// member.
			child.setParent(this);
			this.children.add((object)child);
		}
		
		[LineNumberTable(374)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual bool isLeaf() {
			// A null children list counts as a leaf, the same as an empty one.
			return this.children == null || this.children.isEmpty();
		}
		
		public virtual List getChildren() {
			return this.children;
		}
		
		public virtual List getChildren(int drillLevel) {
			return this.children;
		}
		
		public virtual bool hasParent() {
			return this.parent != null ? true : false;
		}
		
		public virtual IProviderLevel getLevel() {
			return (IProviderLevel)this.level;
		}
		
		public virtual IProviderNodeType getNodeType() {
			// The owning structure itself serves as the node type.
			return (IProviderNodeType)this.structure;
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal INAQvStructureMember(INAQvStructure inaStructure) {
			
			// Creates a member without JSON: DOUBLE values with 7 fraction digits, SUM
			// aggregation, no member details, and no name or description until they are set.
			this.scalingFactor = 0;
			this.structure = inaStructure;
			this.fracDigits = 7;
			this.aggregationMode = DataCell.AggregationMode.SUM;
			this.valueType = ValueType.DOUBLE;
			this.children = null;
			this.hierarchy = null;
			this.uniqueKeyInHierarchy = null;
			this.memberDetails = (IJsonObject)null;
		}
		
		public virtual void setName(string name) {
			this.name = name;
		}
		
		[LineNumberTable(134)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual string getNameInQuery(INAQueryView query) {
			// The query argument does not affect the result.
			return this.getName();
		}
		
		public virtual string getDisplayFolder() {
			return this.displayFolder;
		}
		
		[Signature("()Ljava/util/List<Lcom/sap/ip/bi/bics/dataaccess/resource/impl/ina/queryview/INAQueryView;>;")]
		[LineNumberTable(143)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual List getSources() {
			// The only source is the query view of the owning structure, returned as a one-element
			// list.
			return Collections.singletonList((object)((INAQvAbstractCharacteristic)this.getInfoObject()).getQueryView());
		}
		
		[LineNumberTable(148)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual string getSourceName(IProviderQvBlendingSource source) {
			// Always the unqualified name, whatever the source.
			return this.getName(false);
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual MemberType getType() {
			// Uses the same null-or-empty test as isLeaf: no children gives MEMBER, otherwise
			// HIERARCHY_NODE.
			return this.children == null || this.children.isEmpty() ? MemberType.MEMBER : MemberType.HIERARCHY_NODE;
		}
		
		// Each of the six typed getters throws, because this measure member holds no typed value
		// of its own.
		[LineNumberTable(182)]
		public virtual int getInt() {
			throw new UnsupportedOperationException();
		}
		
		[LineNumberTable(187)]
		public virtual long getLong() {
			throw new UnsupportedOperationException();
		}
		
		[LineNumberTable(192)]
		public virtual double getDouble() {
			throw new UnsupportedOperationException();
		}
		
		[LineNumberTable(197)]
		public virtual Date getDate() {
			throw new UnsupportedOperationException();
		}
		
		[LineNumberTable(202)]
		public virtual long getTimeSpan() {
			throw new UnsupportedOperationException();
		}
		
		[LineNumberTable(207)]
		public virtual bool getBoolean() {
			throw new UnsupportedOperationException();
		}
		
		public virtual void setUseQualifiedName(bool useQualifiedNameAsDefault) {
			this.useQualifiedNameAsDefault = useQualifiedNameAsDefault;
		}
		
		public virtual bool hasAlternativeName() {
			return false;
		}
		
		public virtual string getAlternativeName() {
			return (string)null;
		}
		
		public virtual int getScalingFactor() {
			return 0;
		}
		
		[LineNumberTable(286)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public sealed override ISessionAnchor getSessionAnchor() {
			// The session anchor is taken from the owning structure.
			return ((INAInfoObject)this.structure).getSessionAnchor();
		}
		
		[HideFromJava]
		dramevel.ip.bi.bics.dataaccess.provider.selector.IProviderInfoObject dramevel.ip.bi.bics.dataaccess.provider.selector.IProviderInfoObjectMemberBase.getInfoObject() {
			// Explicit interface implementation that forwards to the public getInfoObject, which
			// returns the owning structure.
			return ((INAQvStructureMember)(object)this).getInfoObject();
		}
	}
}
