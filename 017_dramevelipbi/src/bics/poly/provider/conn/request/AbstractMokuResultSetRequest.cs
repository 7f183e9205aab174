/*
 * Holds the result-set part of a request. That part is the query view, measure and exception
 * aggregations, layout, data-cell and member sortings, a data-cell limit, a multiple-match flag
 * and measure conditions. The base request receives the composition, filters, drills, variables
 * and global flags. The constructor stores each value once, and the getters return it unchanged.
 * Equality and hashing extend the base versions with every stored field except the query view, so
 * two requests that differ only in their query view compare equal and hash alike. Subclasses
 * supply planned values and two further flags.
 */
using IKVM.Attributes;
using dramevel.ip.bi.bics.poly.api.query;
using dramevel.ip.bi.bics.poly.api.query.infoObject;
using dramevel.ip.bi.bics.poly.api.request.@base;
using dramevel.ip.bi.bics.poly.api.request.resultSet;
using dramevel.ip.bi.bics.poly.provider.qv;

namespace dramevel.ip.bi.bics.poly.provider.conn.request
{
	[Implements(new[]{"dramevel.ip.bi.bics.poly.api.request.resultSet.IPolyResultSetRequest"})]
	public abstract class AbstractMokuResultSetRequest : AbstractMokuRequest, dramevel.ip.bi.bics.poly.api.request.resultSet.IPolyResultSetRequest, IPolyBaseRequest, IPolyDrillablePropertiesContainer
	{
		// Supplied by subclasses and not stored here, so these three values take no part in equals
		// or hashCode.
		[HideFromReflection]
		public abstract java.util.List getPlannedValues();

		[HideFromReflection]
		public abstract bool skipExceptionAggregation();

		[HideFromReflection]
		public abstract bool showDataEntrySupportInformation();

		// Forwards composition, drillable properties, both filter lists, delta drills, variables
		// and global flags to the base request and keeps the rest in this class. Lists and the
		// layout are stored by reference, not copied, so later changes made by the caller show
		// through the getters and alter what equals and hashCode report.
		[LineNumberTable(new byte[] {
    159, 131, 99, 115, 104, 104, 104, 104, 104, 109, 
    103, 104, 104
})]
		[Signature("(Lcom/sap/ip/bi/bics/poly/api/query/IPolyQueryComposite;Ljava/util/Map<Lcom/sap/i" +
            "p/bi/bics/poly/api/query/infoObject/IPolyDrillable;Lcom/sap/ip/bi/bics/poly/prov" +
            "ider/conn/request/dimensionProperties/MokuDrillableProperties;>;Ljava/util/List" +
            "<Lcom/sap/ip/bi/bics/poly/api/request/resultSet/filter/list/IPolyDimensionFilterL" +
            "ist;>;Ljava/util/List<Lcom/sap/ip/bi/bics/poly/api/request/resultSet/filter/li" +
            "st/IPolyFilterList;>;Ljava/util/List<+Lcom/sap/ip/bi/bics/poly/api/request/resultSet/hier" +
            "archyDrill/IPolyDeltaDrill;>;Lcom/sap/ip/bi/bics/poly/provider/qv/IMokuQueryView;L" +
            "java/util/List<+Lcom/sap/ip/bi/bics/poly/api/request/resultSet/IPolyMeasur" +
            "eAggregationSection;>;Lcom/sap/ip/bi/bics/poly/api/request/resultSet/IPolyLayo" +
            "utSection;Ljava/util/List<Lcom/sap/ip/bi/bics/poly/api/request/resultSet/IPolySor" +
            "tingSectionDataCell;>;Ljava/util/List<Lcom/sap/ip/bi/bics/poly/api/request/re" +
            "sultSet/IPolySortingSectionMember;>;IZLjava/util/List<+Lcom/sap/ip/bi/bics/poly/ap" +
            "i/request/resultSet/filter/list/IPolyMeasureFilter;>;Ljava/util/List<+Lcom/sap" +
            "/ip/bi/bics/poly/api/request/resultSet/IPolyExceptionAggregation;>;Ljava/util/Li" +
            "st<+Lcom/sap/ip/bi/bics/poly/api/query/variable/IPolyVariable;>;Ljava/util/Set<Lcom/sap/i" +
            "p/bi/bics/poly/api/types/PolyGlobalFlag;>;)V")]
		public AbstractMokuResultSetRequest(IPolyQueryComposite queryComposition, java.util.Map drillableProperties, java.util.List dynamicFilters, java.util.List fixedFilters, java.util.List deltaDrills, IMokuQueryView qv, java.util.List measureAggregations, IPolyLayoutSection layout, java.util.List dataCellSortings, java.util.List memberSortings, int maxDataCells, bool showMultipleMatchingMembers, java.util.List conditions, java.util.List exceptionAggregations, java.util.List variables, java.util.Set globalFlags) :
					base(queryComposition, drillableProperties, dynamicFilters, fixedFilters, deltaDrills, variables, globalFlags)
		{
			this.qv = qv;
			this.measureAggregations = measureAggregations;
			this.layout = layout;
			this.dataCellSortings = dataCellSortings;
			this.memberSortings = memberSortings;
			// The int is boxed with Integer.valueOf, so the stored limit is never null when set
			// here; the null branches in equals and hashCode matter only if the internal setter
			// later assigns null.
			this.maxDataCells = java.lang.Integer.valueOf(maxDataCells);
			// The flag lives in b_, whose backing field is m_showMultipleMatchingMembers;
			// showMultipleMatchingMembers reads it back.
			this.b_ = showMultipleMatchingMembers;
			this.conditions = conditions;
			this.exceptionAggregations = exceptionAggregations;
		}

		// Like the other getters below, returns the stored reference itself, so callers share the
		// list with this request.
		[Signature("()Ljava/util/List<Lcom/sap/ip/bi/bics/poly/api/request/resultSet/IPolySortingSection" +
            "DataCell;>;")]
		public virtual java.util.List getDataCellSortings() {
			return this.dataCellSortings;
		}

		[Signature("()Ljava/util/List<Lcom/sap/ip/bi/bics/poly/api/request/resultSet/IPolySortingSection" +
            "Member;>;")]
		public virtual java.util.List getMemberSortings() {
			return this.memberSortings;
		}

		[Signature("()Ljava/util/List<+Lcom/sap/ip/bi/bics/poly/api/request/resultSet/filter/list/IPolyMeasureFilte" +
            "r;>;")]
		public virtual java.util.List getConditions() {
			return this.conditions;
		}

		[Signature("()Ljava/util/List<+Lcom/sap/ip/bi/bics/poly/api/request/resultSet/IPolyMeasureAggr" +
            "egationSection;>;")]
		public virtual java.util.List getMeasureAggregations() {
			return this.measureAggregations;
		}

		[Signature("()Ljava/util/List<+Lcom/sap/ip/bi/bics/poly/api/request/resultSet/IPolyExceptionAg" +
            "gregation;>;")]
		public virtual java.util.List getExceptionAggregations() {
			return this.exceptionAggregations;
		}

		public virtual IPolyLayoutSection getLayout() {
			return this.layout;
		}

		public virtual java.lang.Integer getMaxDataCells() {
			return this.maxDataCells;
		}

		public virtual bool showMultipleMatchingMembers() {
			return this.b_;
		}

		public virtual IMokuQueryView getQueryView() {
			return this.qv;
		}

		[LineNumberTable(new byte[] {
    54, 103, 127, 3, 127, 3, 127, 3, 127, 3, 
    127, 3, 127, 3, 127, 3, 127, 1
})]
		public override int hashCode() {
			// Starts from the base hash and folds in seven nullable fields and then the flag, each
			// step computing 31 * hash + fieldHash with 0 for a null field and 1231 or 1237 for
			// true or false. Example: a base hash of 0 with all seven fields null stays 0 through
			// every step and ends as 1231 when the flag is true, 1237 when false. Products wrap
			// silently on int overflow. The fields hashed are exactly the ones equals compares,
			// which keeps equal requests hashing alike, so a field added to one must be added to
			// the other.
			AbstractMokuResultSetRequest AbstractMokuResultSetRequest = this;
			int hash = base.hashCode();
			hash = 31 * hash + ((object)AbstractMokuResultSetRequest.conditions != null ? AbstractMokuResultSetRequest.conditions.GetHashCode() : 0);
			hash = 31 * hash + (AbstractMokuResultSetRequest.layout != null ? AbstractMokuResultSetRequest.layout.GetHashCode() : 0);
			hash = 31 * hash + ((object)AbstractMokuResultSetRequest.dataCellSortings != null ? AbstractMokuResultSetRequest.dataCellSortings.GetHashCode() : 0);
			hash = 31 * hash + ((object)AbstractMokuResultSetRequest.memberSortings != null ? AbstractMokuResultSetRequest.memberSortings.GetHashCode() : 0);
			hash = 31 * hash + ((object)AbstractMokuResultSetRequest.maxDataCells != null ? AbstractMokuResultSetRequest.maxDataCells.GetHashCode() : 0);
			hash = 31 * hash + ((object)AbstractMokuResultSetRequest.measureAggregations != null ? AbstractMokuResultSetRequest.measureAggregations.GetHashCode() : 0);
			hash = 31 * hash + ((object)AbstractMokuResultSetRequest.exceptionAggregations != null ? AbstractMokuResultSetRequest.exceptionAggregations.GetHashCode() : 0);
			return 31 * hash + (AbstractMokuResultSetRequest.b_ ? 1231 : 1237);
		}

		[LineNumberTable(new byte[] {
    68, 103, 130, 108, 130, 107, 130, 103, 107, 107, 
    130, 118, 130, 107, 107, 130, 118, 130, 107, 107, 
    130, 118, 130, 107, 107, 130, 118, 130, 107, 107, 
    130, 118, 130, 107, 107, 130, 118, 130, 107, 107, 
    130, 118, 130, 113, 130
})]
		public override bool equals(object obj) {
			AbstractMokuResultSetRequest AbstractMokuResultSetRequest = this;
			// The same reference is equal without further checks.
			if ((object)this == obj) {
				bool result = true;
				return result;
			}
			// The base comparison runs first, so any difference the base detects ends the check
			// before a field of this class is read.
			if (!base.equals(obj)) {
				bool result = false;
				return result;
			}
			// Guards the cast below; an object of another type returns false here even if
			// base.equals accepted it.
			if (!(obj is AbstractMokuResultSetRequest)) {
				bool result = false;
				return result;
			}
			AbstractMokuResultSetRequest abstractMokuResultSetRequest = (AbstractMokuResultSetRequest)obj;
			// Each field is compared null-safely: both null counts as equal, exactly one null is
			// unequal, otherwise the field's own Equals decides, and for java.util.List that means
			// the same elements in the same order.
			if (AbstractMokuResultSetRequest.conditions == null) {
				if (abstractMokuResultSetRequest.conditions != null) {
					bool result = false;
					return result;
				}
			}
			else {
				if (!AbstractMokuResultSetRequest.conditions.Equals(abstractMokuResultSetRequest.conditions)) {
					bool result = false;
					return result;
				}
			}
			if (AbstractMokuResultSetRequest.dataCellSortings == null) {
				if (abstractMokuResultSetRequest.dataCellSortings != null) {
					bool result = false;
					return result;
				}
			}
			else {
				if (!AbstractMokuResultSetRequest.dataCellSortings.Equals(abstractMokuResultSetRequest.dataCellSortings)) {
					bool result = false;
					return result;
				}
			}
			if (AbstractMokuResultSetRequest.memberSortings == null) {
				if (abstractMokuResultSetRequest.memberSortings != null) {
					bool result = false;
					return result;
				}
			}
			else {
				if (!AbstractMokuResultSetRequest.memberSortings.Equals(abstractMokuResultSetRequest.memberSortings)) {
					bool result = false;
					return result;
				}
			}
			if (AbstractMokuResultSetRequest.layout == null) {
				if (abstractMokuResultSetRequest.layout != null) {
					bool result = false;
					return result;
				}
			}
			else {
				if (!AbstractMokuResultSetRequest.layout.Equals(abstractMokuResultSetRequest.layout)) {
					bool result = false;
					return result;
				}
			}
			// The limit is compared by value through Integer.equals, so two separately boxed
			// limits of the same number match.
			if ((object)AbstractMokuResultSetRequest.maxDataCells == null) {
				if ((object)abstractMokuResultSetRequest.maxDataCells != null) {
					bool result = false;
					return result;
				}
			}
			else {
				if (!AbstractMokuResultSetRequest.maxDataCells.Equals(abstractMokuResultSetRequest.maxDataCells)) {
					bool result = false;
					return result;
				}
			}
			if (AbstractMokuResultSetRequest.measureAggregations == null) {
				if (abstractMokuResultSetRequest.measureAggregations != null) {
					bool result = false;
					return result;
				}
			}
			else {
				if (!AbstractMokuResultSetRequest.measureAggregations.Equals(abstractMokuResultSetRequest.measureAggregations)) {
					bool result = false;
					return result;
				}
			}
			if (AbstractMokuResultSetRequest.exceptionAggregations == null) {
				if (abstractMokuResultSetRequest.exceptionAggregations != null) {
					bool result = false;
					return result;
				}
			}
			else {
				if (!AbstractMokuResultSetRequest.exceptionAggregations.Equals(abstractMokuResultSetRequest.exceptionAggregations)) {
					bool result = false;
					return result;
				}
			}
			// The flag is compared last; the query view is never compared.
			if (AbstractMokuResultSetRequest.b_ != abstractMokuResultSetRequest.b_) {
				bool result = false;
				return result;
			}
			bool result2 = true;
			return result2;
		}

		[HideFromJava]
		IPolyDrillableProperties IPolyDrillablePropertiesContainer.getAssignedProperties(IPolyDrillable iPolyDrillable)
		{
			// Explicit interface implementation that forwards to the class's own
			// getAssignedProperties, so both entry points give the same result.
			return this.getAssignedProperties(iPolyDrillable);
		}

		// These protected properties wrap the m_ fields below. Subclasses read them through the
		// getters, and the internal setters let code in the same assembly replace a value after
		// construction, which also changes what equals and hashCode report.
		protected internal java.util.List conditions
		{
			[HideFromJava]
			[Signature("Ljava/util/List<+Lcom/sap/ip/bi/bics/poly/api/request/resultSet/filter/list/IPolyMeasureFilte" +
            "r;>;")]
			get{ return this.m_conditions; }
            internal set{ this.m_conditions = value; }
		}
		
		protected internal java.util.List measureAggregations
		{
			[HideFromJava]
			[Signature("Ljava/util/List<+Lcom/sap/ip/bi/bics/poly/api/request/resultSet/IPolyMeasureAggr" +
            "egationSection;>;")]
			get{ return this.m_measureAggregations; }
            internal set{ this.m_measureAggregations = value; }
		}
		
		protected internal java.util.List exceptionAggregations
		{
			[HideFromJava]
			[Signature("Ljava/util/List<+Lcom/sap/ip/bi/bics/poly/api/request/resultSet/IPolyExceptionAg" +
            "gregation;>;")]
			get{ return this.m_exceptionAggregations; }
            internal set{ this.m_exceptionAggregations = value; }
		}
		
		protected internal IPolyLayoutSection layout
		{
			[HideFromJava]
			get{ return this.m_layout; }
            internal set{ this.m_layout = value; }
		}
		
		protected internal java.util.List dataCellSortings
		{
			[HideFromJava]
			[Signature("Ljava/util/List<Lcom/sap/ip/bi/bics/poly/api/request/resultSet/IPolySortingSection" +
            "DataCell;>;")]
			get{ return this.m_dataCellSortings; }
            internal set{ this.m_dataCellSortings = value; }
		}
		
		protected internal java.util.List memberSortings
		{
			[HideFromJava]
			[Signature("Ljava/util/List<Lcom/sap/ip/bi/bics/poly/api/request/resultSet/IPolySortingSection" +
            "Member;>;")]
			get{ return this.m_memberSortings; }
            internal set{ this.m_memberSortings = value; }
		}
		
		protected internal java.lang.Integer maxDataCells
		{
			[HideFromJava]
			get{ return this.m_maxDataCells; }
            internal set{ this.m_maxDataCells = value; }
		}
		
		// Backed by m_showMultipleMatchingMembers.
		protected internal bool b_
		{
			[HideFromJava]
			get{ return this.m_showMultipleMatchingMembers; }
            internal set{ this.m_showMultipleMatchingMembers = value; }
		}
		
		// Returned by getQueryView but used in neither equals nor hashCode.
		protected internal IMokuQueryView qv
		{
			[HideFromJava]
			get{ return this.m_qv; }
            internal set{ this.m_qv = value; }
		}

		// Backing storage for the properties above; the constructor sets every one of them from
		// its arguments.
		internal IMokuQueryView m_qv;
		
		internal java.util.List m_measureAggregations;
		
		internal IPolyLayoutSection m_layout;
		
		internal java.util.List m_dataCellSortings;
		
		internal java.util.List m_memberSortings;
		
		internal java.lang.Integer m_maxDataCells;
		
		internal bool m_showMultipleMatchingMembers;
		
		internal java.util.List m_conditions;
		
		internal java.util.List m_exceptionAggregations;
    }
}
