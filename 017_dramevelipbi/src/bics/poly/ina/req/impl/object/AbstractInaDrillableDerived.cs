/*
 * Builds a request-side view of a drillable object and computes nearly all of it once, in the
 * constructor, from the drillable and its properties: the id, the presentation ids of the object
 * and of its attributes, the attribute ids, the identifying presentation and the result member
 * alignment. The getters then return these stored values, while getHierarchy and getPolyReadMode
 * read the properties again on each call. Subclasses answer hasResults and isMeasureStructure. The
 * measure structure subclass answers false and true, passes a null member limit, and expands its
 * runtime measures by following formulas and restrictions recursively to collect the runtime
 * measures they depend on.
 */
using System;
using System.Collections;
using IKVM.Attributes;
using System.Runtime.CompilerServices;
using java;

namespace dramevel.ip.bi.bics.poly.ina.req.impl.@object
{
	/// <summary>
	/// Every field is assigned once in the constructor and then only read, so the getters return
	/// the same values for the life of the object.
	/// </summary>
	[Implements(new string[] {"dramevel.ip.bi.bics.poly.ina.req.impl.api.IInaDimension"})]
	public abstract class AbstractInaDrillableDerived : java.lang.Object, dramevel.ip.bi.bics.poly.ina.req.impl.api.IInaDimension
	{
		[Modifiers(Modifiers.Private | Modifiers.Final)]
		private string id;
		
		[Modifiers(Modifiers.Private | Modifiers.Final)]
		private dramevel.ip.bi.bics.poly.api.request.@base.IPolyDrillableProperties properties;
		
		// The caller's member limit; it can be null, and the measure structure subclass always
		// passes null.
		[Modifiers(Modifiers.Private | Modifiers.Final)]
		private java.lang.Integer maxMembers;
		
		// Holds the drillable's own presentation ids first, then those of its attributes, in the
		// order the properties return them; duplicates are kept.
		[Signature("Ljava/util/List<Ljava/lang/String;>;")]
		[Modifiers(Modifiers.Private | Modifiers.Final)]
		private java.util.List presentations;
		
		[Modifiers(Modifiers.Private | Modifiers.Final)]
		[Signature("Ljava/util/List<Ljava/lang/String;>;")]
		private java.util.List attributeNames;
		
		// Null when the drillable's own presentations include neither an INTERNAL_ID nor a KEY
		// presentation.
		[Modifiers(Modifiers.Private | Modifiers.Final)]
		private string identifiablePresentation;
		
		[Modifiers(Modifiers.Private | Modifiers.Final)]
		[Signature("Ljava/util/Set<Lcom/sap/ip/bi/bics/poly/api/types/PolyGlobalFlag;>;")]
		private java.util.Set globalFlags;
		
		// Read only in getHierarchy, together with the HIDE_TOP_PARENT global flag.
		[Modifiers(Modifiers.Private | Modifiers.Final)]
		private bool isInDeltaDrill;
		
		// Never null after construction, because a missing alignment falls back to BOTTOM.
		[Modifiers(Modifiers.Private | Modifiers.Final)]
		private dramevel.ip.bi.bics.poly.ina.req.impl.type.InaResultMemberAlignment resultMemberAlignment;
		
		[Modifiers(Modifiers.Private | Modifiers.Final)]
		private bool conditionalAggregationVisibility;
		
		[HideFromReflection]
		public abstract bool hasResults();
		
		[HideFromReflection]
		public abstract bool isMeasureStructure();
		
		public virtual string getIdentifiablePresentation()
		{
			return identifiablePresentation;
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[] { 36, 108, 102, 130 })]
		public virtual dramevel.ip.bi.bics.poly.ina.req.impl.api.IInaHierarchy getHierarchy()
		{
			// The hierarchy properties are read fresh on every call, and each call builds a new
			// hierarchy object, so two calls return distinct instances.
			dramevel.ip.bi.bics.poly.api.request.@base.IPolyHierarchyProperties hierarchyProperties = getProperties().getHierarchyProperties();
			// Without hierarchy properties there is nothing to build, and null is returned.
			if (  hierarchyProperties == null  )
			{
				return null;
			}
			
			// Both conditions are needed: with the flag present but isInDeltaDrill false,
			// hideTopParent is false, and the reverse also gives false.
			bool hideTopParent = globalFlags.contains(dramevel.ip.bi.bics.poly.api.types.PolyGlobalFlag.HIDE_TOP_PARENT_FOR_ALL_HIERARCHY_NAVIGATIONS) && isInDeltaDrill;
			return new InaHierarchyDerived(hierarchyProperties, hideTopParent);
		}
		
		// getHierarchy and getPolyReadMode go through this virtual method, so an override changes
		// what they read, but not the values already derived in the constructor.
		protected internal virtual dramevel.ip.bi.bics.poly.api.request.@base.IPolyDrillableProperties getProperties()
		{
			return properties;
		}
		
		// The drillable supplies only the id, and everything else comes from properties;
		// properties and its presentation and attribute collections are dereferenced directly, so
		// a null for any of them throws.
		[MethodImpl(MethodImplOptions.NoInlining)]
		[Signature("(Lcom/sap/ip/bi/bics/poly/api/query/infoObject/IPolyDrillable;Lcom/sap/ip/bi/bics/poly/api/request/base/IPolyDrillableProperties;Ljava/lang/Integer;Ljava/util/Set<Lcom/sap/ip/bi/bics/poly/api/types/PolyGlobalFlag;>;ZZ)V")]
		[LineNumberTable(new byte[] { 159, 132, 102, 104, 108, 103, 135, 118, 126, 51, 168, 126, 106, 103, 133, 127, 2, 51, 233, 59, 232, 73, 99, 127, 1, 113, 105, 133, 113, 233, 58, 233, 74, 118, 127, 1, 51, 201, 104, 104, 103, 136, 126, 103 })]
		public AbstractInaDrillableDerived(dramevel.ip.bi.bics.poly.api.query.infoObject.IPolyDrillable drillable, dramevel.ip.bi.bics.poly.api.request.@base.IPolyDrillableProperties properties, java.lang.Integer maxMembers, java.util.Set globalFlags, bool isInDeltaDrill, bool isConditionalAggregationVisibility) : base()
		{
			this.id = drillable.getId();
			this.properties = properties;
			this.maxMembers = maxMembers;
			
			// The capacity covers only the drillable's own presentations, and attribute
			// presentations added below grow the list. Example: 2 own presentations plus
			// attributes with 1 and 3 presentations give 6 ids, with the own 2 first.
			this.presentations = new java.util.ArrayList(properties.getPresentations().size());
			for ( java.util.Iterator it = properties.getPresentations().iterator(); it.hasNext(); )
			{
				dramevel.ip.bi.bics.poly.api.query.infoObject.presentation.IPolyPresentation presentation = (dramevel.ip.bi.bics.poly.api.query.infoObject.presentation.IPolyPresentation) it.next();
				this.presentations.add(presentation.getId());
			}
			
			for ( java.util.Iterator it = properties.getAttributes().iterator(); it.hasNext(); )
			{
				dramevel.ip.bi.bics.poly.api.query.infoObject.IPolyAttribute attribute = (dramevel.ip.bi.bics.poly.api.query.infoObject.IPolyAttribute) it.next();
				dramevel.ip.bi.bics.poly.api.request.@base.IPolyInfoObjectProperties attributeProperties = properties.getAttributeProperties(attribute);
				
				// An attribute without its own properties adds no presentations but still appears
				// in attributeNames.
				if (  attributeProperties != null  )
				{
					for ( java.util.Iterator presentationIt = attributeProperties.getPresentations().iterator(); presentationIt.hasNext(); )
					{
						dramevel.ip.bi.bics.poly.api.query.infoObject.presentation.IPolyPresentation attributePresentation = (dramevel.ip.bi.bics.poly.api.query.infoObject.presentation.IPolyPresentation) presentationIt.next();
						this.presentations.add(attributePresentation.getId());
					}
				}
			}
			
			// An INTERNAL_ID presentation wins at once and ends the scan; otherwise the last KEY
			// seen is kept. For types [KEY a, TEXT b, KEY c] the result is c, and for [KEY a,
			// INTERNAL_ID d, KEY e] it is d. Attribute presentations are never considered.
			string identifiable = null;
			for ( java.util.Iterator it = properties.getPresentations().iterator(); it.hasNext(); )
			{
				dramevel.ip.bi.bics.poly.api.query.infoObject.presentation.IPolyPresentation presentation = (dramevel.ip.bi.bics.poly.api.query.infoObject.presentation.IPolyPresentation) it.next();
				
				if (  presentation.getPresentationType() == dramevel.ip.bi.bics.poly.api.types.PolyPresentationType.INTERNAL_ID  )
				{
					identifiable = presentation.getId();
					break;
				}
				
				if (  presentation.getPresentationType() == dramevel.ip.bi.bics.poly.api.types.PolyPresentationType.KEY  )
				{
					identifiable = presentation.getId();
				}
			}
			
			// Lists every attribute id in order, including attributes skipped above because they
			// have no properties.
			this.attributeNames = new java.util.ArrayList(properties.getAttributes().size());
			for ( java.util.Iterator it = properties.getAttributes().iterator(); it.hasNext(); )
			{
				dramevel.ip.bi.bics.poly.api.query.infoObject.IPolyAttribute attribute = (dramevel.ip.bi.bics.poly.api.query.infoObject.IPolyAttribute) it.next();
				this.attributeNames.add(attribute.getId());
			}
			
			this.identifiablePresentation = identifiable;
			this.globalFlags = globalFlags;
			this.isInDeltaDrill = isInDeltaDrill;
			
			dramevel.ip.bi.bics.poly.api.types.PolyResultMemberAlignment alignment = properties.getResultMemberAlignment();
			// The request-side alignment is mapped from the given one through of, and BOTTOM is
			// the default when the properties give none.
			this.resultMemberAlignment = alignment != null ? dramevel.ip.bi.bics.poly.ina.req.impl.type.InaResultMemberAlignment.of(alignment) : dramevel.ip.bi.bics.poly.ina.req.impl.type.InaResultMemberAlignment.BOTTOM;
			this.conditionalAggregationVisibility = isConditionalAggregationVisibility;
		}
		
		public virtual string getId()
		{
			return id;
		}
		
		[Signature("()Ljava/util/List<Ljava/lang/String;>;")]
		public virtual java.util.List getPresentations()
		{
			return presentations;
		}
		
		[Signature("()Ljava/util/List<Ljava/lang/String;>;")]
		public virtual java.util.List getAttributeNames()
		{
			return attributeNames;
		}
		
		public virtual java.lang.Integer getMaxMembers()
		{
			return maxMembers;
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(124)]
		public virtual dramevel.ip.bi.bics.poly.api.types.PolyReadMode getPolyReadMode()
		{
			// Unlike most getters, this one is not stored: it asks the properties on each call.
			return getProperties().getReadMode();
		}
		
		public virtual dramevel.ip.bi.bics.poly.ina.req.impl.type.InaResultMemberAlignment getResultMemberAlignment()
		{
			return resultMemberAlignment;
		}
		
		public virtual bool isConditionalAggregationVisibility()
		{
			return conditionalAggregationVisibility;
		}
	}
	
	[Implements(new string[] {"dramevel.ip.bi.bics.poly.ina.req.impl.api.IInaMeasureStructure"})]
	public partial class InaMeasureStructureDerived : AbstractInaDrillableDerived, dramevel.ip.bi.bics.poly.ina.req.impl.api.IInaMeasureStructure, dramevel.ip.bi.bics.poly.ina.req.impl.api.IInaDimension
	{
		// Kept as supplied; only the entries that are runtime measures feed newRuntimeMeasures.
		[Modifiers(Modifiers.Private | Modifiers.Final)]
		[Signature("Ljava/util/List<+Lcom/sap/ip/bi/bics/poly/api/query/member/measure/IPolyMeasure;>;")]
		private java.util.List measures;

		// A measure structure has no member limit.
		public InaMeasureStructureDerived(dramevel.ip.bi.bics.poly.api.query.infoObject.IPolyMeasureStructure measureStructure, java.util.List measures, dramevel.ip.bi.bics.poly.api.request.@base.IPolyDrillableProperties properties, java.util.List exceptionAggregations, java.util.Set globalFlags, bool isInDeltaDrill, dramevel.ip.bi.bics.poly.ina.req.api.IInaCapability inaCapability, bool isConditionalAggregationVisibility) : base(measureStructure, properties, null, globalFlags, isInDeltaDrill, isConditionalAggregationVisibility)
		{
			this.measures = measures;
			this.exceptionAggregations = exceptionAggregations;
			this.inaCapabilityField = inaCapability;
		}

		// Backing field of the inaCapability property, set by the constructor.
		internal dramevel.ip.bi.bics.poly.ina.req.api.IInaCapability inaCapabilityField;
		protected internal dramevel.ip.bi.bics.poly.ina.req.api.IInaCapability inaCapability
		{
			[HideFromJava]
			get
			{
				return inaCapabilityField;
			}
			internal set
			{
				inaCapabilityField = value;
			}
		}
		
		// Walks depth-first and adds each runtime measure it reaches to measureRuntimes, recursing
		// into it so that dependencies are collected transitively. A formula runtime descends into
		// its root, an operator into each operand, and a measure operand or restriction into the
		// measure it refers to. Other operands and non-runtime measures are leaves, and any other
		// object type throws IllegalStateException.
		[MethodImpl(MethodImplOptions.NoInlining)]
		[Signature("(Ljava/lang/Object;Ljava/util/Set<Lcom/sap/ip/bi/bics/poly/api/query/member/measure/runtime/IPolyMeasureRuntime;>;)V")]
		[LineNumberTable(new byte[] { 35, 107, 114, 112, 127, 3, 40, 168, 112, 107, 108, 107, 109, 168, 112, 108, 107, 109, 136, 101, 171 })]
		private void addHiddenElements(object _object, java.util.Set measureRuntimes)
		{
			if (  _object is dramevel.ip.bi.bics.poly.api.query.member.measure.runtime.IPolyFormulaRuntime  )
			{
				dramevel.ip.bi.bics.poly.api.query.member.measure.runtime.IPolyFormulaRuntime formulaRuntime = (dramevel.ip.bi.bics.poly.api.query.member.measure.runtime.IPolyFormulaRuntime) _object;
				
				addHiddenElements(formulaRuntime.getRoot(), measureRuntimes);
			}
			else
			{
				
				if (  _object is dramevel.ip.bi.bics.poly.api.query.member.measure.runtime.formula.@operator.IPolyFormulaOperator  )
				{
					dramevel.ip.bi.bics.poly.api.query.member.measure.runtime.formula.@operator.IPolyFormulaOperator formulaOperator = (dramevel.ip.bi.bics.poly.api.query.member.measure.runtime.formula.@operator.IPolyFormulaOperator) _object;
					
					for (  java.util.Iterator it = formulaOperator.getOperands().iterator(); it.hasNext(); )
					{
						dramevel.ip.bi.bics.poly.api.query.member.measure.runtime.formula.@object.IPolyFormulaObject polyFormulaObject = (dramevel.ip.bi.bics.poly.api.query.member.measure.runtime.formula.@object.IPolyFormulaObject) it.next();
						addHiddenElements(polyFormulaObject, measureRuntimes);
					}
				}
				else
				{
					dramevel.ip.bi.bics.poly.api.query.member.measure.IPolyMeasure polyMeasure;
					if (  _object is dramevel.ip.bi.bics.poly.api.query.member.measure.runtime.formula.@object.IPolyFormulaOperand  )
					{
						if (  _object is dramevel.ip.bi.bics.poly.api.query.member.measure.runtime.formula.@object.IPolyFormulaOperandMeasure  )
						{
							dramevel.ip.bi.bics.poly.api.query.member.measure.runtime.formula.@object.IPolyFormulaOperandMeasure polyFormulaOperandMeasure = (dramevel.ip.bi.bics.poly.api.query.member.measure.runtime.formula.@object.IPolyFormulaOperandMeasure) _object;
							
							polyMeasure = polyFormulaOperandMeasure.getPolyValue();
							// The recursive call receives the measure itself, so it passes only if
							// that measure is a formula or restriction runtime; any other kind
							// reaches the final throw.
							if (  polyMeasure is dramevel.ip.bi.bics.poly.api.query.member.measure.runtime.IPolyMeasureRuntime  )
							{
								measureRuntimes.add((dramevel.ip.bi.bics.poly.api.query.member.measure.runtime.IPolyMeasureRuntime) polyMeasure);
								addHiddenElements(polyMeasure, measureRuntimes);
							}
						}
					}
					else
					{
						if (  _object is dramevel.ip.bi.bics.poly.api.query.member.measure.runtime.IPolyRestrictionRuntime  )
						{
							dramevel.ip.bi.bics.poly.api.query.member.measure.runtime.IPolyRestrictionRuntime polyRestrictionRuntime = (dramevel.ip.bi.bics.poly.api.query.member.measure.runtime.IPolyRestrictionRuntime) _object;
							
							polyMeasure = polyRestrictionRuntime.getRestrictedMeasure();
							if (  polyMeasure is dramevel.ip.bi.bics.poly.api.query.member.measure.runtime.IPolyMeasureRuntime  )
							{
								measureRuntimes.add((dramevel.ip.bi.bics.poly.api.query.member.measure.runtime.IPolyMeasureRuntime) polyMeasure);
								addHiddenElements(polyMeasure, measureRuntimes);
							}
						}
						else
						{
							
							// Reached for any object that is not a formula runtime, an operator,
							// an operand or a restriction runtime.
							throw java.lang.Throwable.__unmap(new java.lang.IllegalStateException());
						}
					}
				}
			}
		}
		
		
		public override bool hasResults()
		{
			return false;
		}
		
		public override bool isMeasureStructure()
		{
			return true;
		}
		
		// Returns a new list object on each call, holding each runtime measure in measures
		// together with those it depends on, wrapped with this structure; measures that are not
		// runtime measures are left out.
		[MethodImpl(MethodImplOptions.NoInlining)]
		[Signature("()Ljava/util/List<+Lcom/sap/ip/bi/bics/poly/ina/req/impl/api/IInaMeasure;>;")]
		[LineNumberTable(new byte[] { 10, 102, 125, 107, 109, 232, 61, 232, 70 })]
		public virtual java.util.List newRuntimeMeasures()
		{
			// The hash set drops repeats, so a runtime measure listed directly and also used
			// inside a formula appears once. The resulting list follows the set's iteration order,
			// not the order of measures.
			java.util.HashSet set = new java.util.HashSet();
			for ( java.util.Iterator it = this.measures.iterator(); it.hasNext(); )
			{
				dramevel.ip.bi.bics.poly.api.query.member.measure.IPolyMeasure polyMeasure = (dramevel.ip.bi.bics.poly.api.query.member.measure.IPolyMeasure) it.next();
				
				if (  polyMeasure is dramevel.ip.bi.bics.poly.api.query.member.measure.runtime.IPolyMeasureRuntime  )
				{
					set.add((dramevel.ip.bi.bics.poly.api.query.member.measure.runtime.IPolyMeasureRuntime) polyMeasure);
					addHiddenElements(polyMeasure, set);
				}
				
			}
			
			return new InaRuntimeMeasureList(this, new java.util.ArrayList(set));
		}
		
		// Linear search that returns the first aggregation whose measure equals the given one by
		// Equals, or null when none matches; later duplicates are never returned.
		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[] { 0, 125, 113, 2, 232, 69 })]
		protected internal virtual dramevel.ip.bi.bics.poly.api.request.resultSet.IPolyExceptionAggregation getExceptionAggregation(dramevel.ip.bi.bics.poly.api.query.member.measure.IPolyMeasure measure)
		{
			for ( java.util.Iterator it = exceptionAggregations.iterator(); it.hasNext(); )
			{
				dramevel.ip.bi.bics.poly.api.request.resultSet.IPolyExceptionAggregation iPolyExceptionAggregation = (dramevel.ip.bi.bics.poly.api.request.resultSet.IPolyExceptionAggregation) it.next();
				
				if (  ((java.lang.Object) iPolyExceptionAggregation.getMeasure()).Equals(measure)  )
				{
					return iPolyExceptionAggregation;
				}
				
			}
			
			return null;
		}
		
		// Backing field of exceptionAggregations, assigned by the constructor and scanned by
		// getExceptionAggregation.
		internal java.util.List exceptionAggregationsField;
		protected internal java.util.List exceptionAggregations
		{
			[Signature("Ljava/util/List<+Lcom/sap/ip/bi/bics/poly/api/request/resultSet/IPolyExceptionAggregation;>;")]
			[HideFromJava]
			get
			{
				return exceptionAggregationsField;
			}
			internal set
			{
				exceptionAggregationsField = value;
			}
		}
	}
}
