/*
 * Turns a result-set request into the derived layout that the request writer reads. The
 * constructor does all the work in a fixed order. It finds the measure structure and the optional
 * condition first. It then wraps each axis's drillables, which need the condition's value, and
 * indexes them by id. Last it builds the measure filters, the data cell and member sortings, and
 * the delta drill filters, which read the axis wrappers and the id index. After that, most getters
 * return these stored results, a few forward to the request or the capability on every call, and
 * newDeltaDrills builds new objects each time it is called.
 */
using dramevel.ip.bi.bics.poly.api.query.infoObject;
using dramevel.ip.bi.bics.poly.api.query.member.measure;
using dramevel.ip.bi.bics.poly.api.request.@base;
using dramevel.ip.bi.bics.poly.api.request.resultSet;
using dramevel.ip.bi.bics.poly.api.request.resultSet.filter.function.compare;
using dramevel.ip.bi.bics.poly.api.request.resultSet.filter.list;
using dramevel.ip.bi.bics.poly.api.request.resultSet.hierarchyDrill;
using dramevel.ip.bi.bics.poly.api.request.resultSet.planning;
using dramevel.ip.bi.bics.poly.api.types;
using dramevel.ip.bi.bics.poly.api.util;
using dramevel.ip.bi.bics.poly.ina.api;
using dramevel.ip.bi.bics.poly.ina.req.api;
using dramevel.ip.bi.bics.poly.ina.req.impl.api;
using dramevel.ip.bi.bics.poly.ina.req.impl.api.filter;
using dramevel.ip.bi.bics.poly.ina.req.impl.api.sorting;
using dramevel.ip.bi.bics.poly.ina.req.impl.factory.generic;
using dramevel.ip.bi.bics.poly.ina.req.impl.sort;
using dramevel.ip.bi.bics.poly.ina.req.impl.type;
using System;
using System.Runtime.CompilerServices;
using IKVM.Attributes;

namespace dramevel.ip.bi.bics.poly.ina.req.impl.@object
{
	[Implements(new string[] { "dramevel.ip.bi.bics.poly.ina.req.impl.api.IInaLayout" })]
	[Modifiers(Modifiers.Super)]
	internal sealed class InaLayout : AbstractInaCapabilityProvider, dramevel.ip.bi.bics.poly.ina.req.impl.api.IInaLayout, dramevel.ip.bi.bics.poly.ina.req.impl.api.IInaBaseRequest
	{
		// Fallback measure structure, used by newMeasureStructure only when no axis of the layout
		// holds one.
		private IPolyMeasureStructure measureStructureOfMeasureMember;

		private IPolyResultSetRequest resultRequest;

		private IInaCapability inaCapability;

		// Per-axis lists of derived drillables in layout order. The constructor fills an entry for
		// every PolyAxis value, so getDimensions and hasResult find a list for any axis.
		private IAxisMapList drillables;

		// Null when neither the layout nor the fallback supplies a measure structure. This object
		// is separate from the one newDimensions places in the axis lists, although both are built
		// from the same inputs.
		private InaMeasureStructureDerived measureStructure;

		// Built only from the first request condition, and null when the request has none.
		private IInaCondition condition;

		// Derived drillables of all axes, keyed by id. With a duplicate id, the entry from the
		// later axis in PolyAxis order replaces the earlier one.
		private java.util.Map allDrillables;

		private java.util.List measureFilters;

		private java.util.List fixedFilters;

		// Null when there is no measure structure, or when there is neither a condition nor a
		// requested data cell sorting.
		private java.util.List dataCellSortings;

		// Null when the request has no member sortings.
		private java.util.List memberSortings;

		private java.util.List variables;

		private java.util.List deltaDrillFilters;

		// The caller's dynamic filters followed by the delta drill filters, in that order.
		private java.util.List dynamicFilters;

		[LineNumberTable(new byte[]
		{
			33, 105, 104, 103, 104, 109, 107, 109, 108, 107,
			119, 107, 111, 124, 53, 233, 61, 235, 71, 108,
			104, 108, 108, 104, 108, 121, 105, 110, 104
		})]
		[Signature("(Ljava/util/Set<Lcom/sap/ip/bi/bics/poly/ina/req/api/type/InaCapabilityType;>;Lcom/sap/ip/bi/bics/poly/api/request/resultSet/IPolyResultSetRequest;Ljava/util/List<Lcom/sap/ip/bi/bics/poly/ina/req/impl/api/filter/IInaFilterStore;>;Ljava/util/List<Lcom/sap/ip/bi/bics/poly/ina/req/impl/api/filter/IInaFilterStore;>;Ljava/util/List<Lcom/sap/ip/bi/bics/poly/ina/req/impl/api/variable/IInaVariable;>;Lcom/sap/ip/bi/bics/poly/api/query/infoObject/IPolyMeasureStructure;Lcom/sap/ip/bi/bics/poly/ina/req/api/IInaCapability;)V")]
		public InaLayout(java.util.Set capabilityTypes, IPolyResultSetRequest resultRequest, java.util.List dynamicFilters, java.util.List fixedFilters, java.util.List variables, IPolyMeasureStructure measureStructureOfMeasureMember, IInaCapability inaCapability)
			: base(capabilityTypes)
		{
			this.measureStructureOfMeasureMember = measureStructureOfMeasureMember;
			this.resultRequest = resultRequest;
			this.inaCapability = inaCapability;
			// Collects the drillables targeted by delta drills, so each structure or dimension
			// built below can be flagged as delta drilled.
			java.util.Set set = this.newDrillableSet(resultRequest.getDeltaDrills());
			this.drillables = new PolyAxisMapList();
			// Both this call and newCondition must run before the axis loop, because newDimensions
			// reads the condition and the later builders read the measure structure.
			this.measureStructure = this.newMeasureStructure(set);
			this.condition = this.newCondition();
			this.allDrillables = new java.util.HashMap();
			PolyAxis[] array = PolyAxis.values();
			int i = 0;
			int count = array.Length;
			while (i < count)
			{
				PolyAxis polyAxis = array[i];
				// The wrappers in each list are registered in allDrillables. newDeltaDrillFilters
				// looks dimensions up there, so the loop must finish before that call.
				java.util.List list = this.newDimensions(polyAxis, set);
				this.drillables.put(polyAxis, list);
				java.util.Iterator iterator = list.iterator();
				while (iterator.hasNext())
				{
					IInaDimension inaDimension = (IInaDimension)iterator.next();
					this.allDrillables.put(inaDimension.getId(), inaDimension);
				}
				i++;
			}
			this.measureFilters = this.createMeasureFilters();
			this.fixedFilters = fixedFilters;
			// Runs after the axis loop because breakGrouping, through hasResult, searches the
			// filled drillables map.
			this.dataCellSortings = this.newDataCellSortings();
			this.memberSortings = this.newMemberSortings();
			this.variables = variables;
			this.deltaDrillFilters = this.newDeltaDrillFilters();
			// The capacity is the exact combined size. For example, 3 dynamic filters and 2 delta
			// drill filters give capacity 5.
			java.util.ArrayList arrayList = new java.util.ArrayList(dynamicFilters.size() + this.deltaDrillFilters.size());
			arrayList.addAll(dynamicFilters);
			arrayList.addAll(this.deltaDrillFilters);
			this.dynamicFilters = arrayList;
		}

		[LineNumberTable(new byte[]
		{
			160, 149, 113, 136, 108, 120, 50, 168
		})]
		[Signature("(Ljava/util/List<+Lcom/sap/ip/bi/bics/poly/api/request/resultSet/hierarchyDrill/IPolyDeltaDrill;>;)Ljava/util/Set<Lcom/sap/ip/bi/bics/poly/api/query/infoObject/IPolyDrillable;>;")]
		private java.util.Set newDrillableSet(java.util.List deltaDrills)
		{
			// A null or empty list yields an immutable empty set. Several delta drills on members
			// of the same drillable add one entry, because the set drops duplicates.
			java.util.Set result;
			if (deltaDrills == null || deltaDrills.isEmpty())
			{
				result = java.util.Collections.emptySet();
			}
			else
			{
				java.util.HashSet hashSet = new java.util.HashSet(deltaDrills.size());
				java.util.Iterator iterator = deltaDrills.iterator();
				while (iterator.hasNext())
				{
					IPolyDeltaDrill polyDeltaDrill = (IPolyDeltaDrill)iterator.next();
					hashSet.add(polyDeltaDrill.getMember().getDrillable());
				}
				result = hashSet;
			}
			return result;
		}

		[LineNumberTable(new byte[]
		{
			160, 80, 108, 130, 119, 106, 124, 108, 104, 229,
			61, 9, 235, 74, 113, 167, 102, 130, 110, 105
		})]
		[Signature("(Ljava/util/Set<Lcom/sap/ip/bi/bics/poly/api/query/infoObject/IPolyDrillable;>;)Lcom/sap/ip/bi/bics/poly/ina/req/impl/object/InaMeasureStructureDerived;")]
		private InaMeasureStructureDerived newMeasureStructure(java.util.Set deltaDrillables)
		{
			// Scans the axes in PolyAxis order. The break leaves only the inner loop, so the first
			// measure structure on an axis wins within that axis, but a later axis that also holds
			// one overrides it.
			IPolyLayoutSection layout = this.resultRequest.getLayout();
			IPolyMeasureStructure polyMeasureStructure = null;
			PolyAxis[] array = PolyAxis.values();
			int i = 0;
			int count = array.Length;
			while (i < count)
			{
				PolyAxis axis = array[i];
				java.util.List drillables = layout.getDrillables(axis);
				java.util.Iterator iterator = drillables.iterator();
				while (iterator.hasNext())
				{
					IPolyDrillable polyDrillable = (IPolyDrillable)iterator.next();
					if (polyDrillable is IPolyMeasureStructure)
					{
						polyMeasureStructure = (IPolyMeasureStructure)polyDrillable;
						break;
					}
				}
				i++;
			}
			// The passed-in structure applies only when the layout places none on an axis.
			if (polyMeasureStructure == null && this.measureStructureOfMeasureMember != null)
			{
				polyMeasureStructure = this.measureStructureOfMeasureMember;
			}
			InaMeasureStructureDerived result;
			if (polyMeasureStructure == null)
			{
				result = null;
			}
			else
			{
				// Built with the same arguments that newDimensions uses for a measure structure on
				// an axis. The delta flag is set when a delta drill targets this structure.
				IPolyDrillableProperties assignedProperties = this.resultRequest.getAssignedProperties(polyMeasureStructure);
				int conditionalVisibility = (assignedProperties.isConditionalAggregationVisibility() ? 1 : 0);
				bool conditionalAggregationVisible = conditionalVisibility != 0;
				result = new InaMeasureStructureDerived(polyMeasureStructure, layout.getMeasures(), assignedProperties, this.resultRequest.getExceptionAggregations(), this.resultRequest.getGlobalFlags(), deltaDrillables.contains(polyMeasureStructure), this.inaCapability, conditionalAggregationVisible);
			}
			return result;
		}

		[LineNumberTable(new byte[]
		{
			160, 106, 108, 107, 130, 109, 145, 113, 127, 1,
			46, 201, 141
		})]
		private IInaCondition newCondition()
		{
			// Only the first condition is converted, and any further conditions are ignored.
			java.util.List conditions = this.resultRequest.getConditions();
			IInaCondition result;
			if (conditions.isEmpty())
			{
				result = null;
			}
			else
			{
				IPolyMeasureFilter polyMeasureFilter = (IPolyMeasureFilter)conditions.get(0);
				// The cast requires the condition's filter function to be a compare function.
				IPolyFilterCompare polyFilterCompare = (IPolyFilterCompare)polyMeasureFilter.getFilter().getFilterFunction();
				// An empty drill context list is kept as is; isDimensionInContext reads it as
				// covering every dimension.
				java.util.ArrayList arrayList = new java.util.ArrayList(polyMeasureFilter.getDrillContextDimensions().size());
				java.util.Iterator iterator = polyMeasureFilter.getDrillContextDimensions().iterator();
				while (iterator.hasNext())
				{
					IPolyDimension polyDimension = (IPolyDimension)iterator.next();
					arrayList.add(polyDimension.getId());
				}
				IInaMeasure inaMeasure = InaDerivedMeasureFactory.newMeasure(polyMeasureFilter.getMeasure());
				// The compare value must be a Number, and intValue truncates it. For example, 2.7
				// becomes 2.
				result = new InaCondition(arrayList, inaMeasure, polyFilterCompare.getOperator(), ((java.lang.Number)polyFilterCompare.getValue()).intValue());
			}
			return result;
		}

		[LineNumberTable(new byte[]
		{
			160, 124, 108, 102, 126, 142, 105, 107, 127, 27,
			112, 99, 107, 119, 178, 127, 6, 101, 144, 233,
			47, 235, 83
		})]
		[Signature("(Lcom/sap/ip/bi/bics/poly/api/util/PolyAxis;Ljava/util/Set<Lcom/sap/ip/bi/bics/poly/api/query/infoObject/IPolyDrillable;>;)Ljava/util/List<Lcom/sap/ip/bi/bics/poly/ina/req/impl/api/IInaDimension;>;")]
		private java.util.List newDimensions(PolyAxis axis, java.util.Set deltaDrillables)
		{
			// Produces one wrapper per drillable on the axis, in layout order. A measure structure
			// becomes a measure structure wrapper, a dimension becomes a dimension wrapper, and
			// any other drillable type throws IllegalArgumentException.
			IPolyLayoutSection layout = this.resultRequest.getLayout();
			java.util.ArrayList arrayList = new java.util.ArrayList();
			java.util.Iterator iterator = layout.getDrillables(axis).iterator();
			while (iterator.hasNext())
			{
				IPolyDrillable polyDrillable = (IPolyDrillable)iterator.next();
				IPolyDrillableProperties assignedProperties = this.resultRequest.getAssignedProperties(polyDrillable);
				int conditionalVisibility = (assignedProperties.isConditionalAggregationVisibility() ? 1 : 0);
				AbstractInaDrillableDerived value;
				if (polyDrillable is IPolyMeasureStructure)
				{
					value = new InaMeasureStructureDerived((IPolyMeasureStructure)polyDrillable, layout.getMeasures(), assignedProperties, this.resultRequest.getExceptionAggregations(), this.resultRequest.getGlobalFlags(), deltaDrillables.contains(polyDrillable), this.inaCapability, conditionalVisibility != 0);
				}
				else
				{
					bool isDimension = polyDrillable is IPolyDimension;
					if (!isDimension)
					{
						throw java.lang.Throwable.__unmap(new java.lang.IllegalArgumentException("Drillable Type Unknown!"));
					}
					java.lang.Integer integer = null;
					// A dimension carries the condition's value only when a condition exists and
					// the dimension is in its drill context. In every other case the value passed
					// on is null.
					if (this.condition != null && this.isDimensionInContext(this.condition, polyDrillable.getId()))
					{
						integer = new java.lang.Integer(this.condition.getValue());
					}
					value = new InaDimensionDerived((IPolyDimension)polyDrillable, assignedProperties, integer, this.resultRequest.getGlobalFlags(), deltaDrillables.contains(polyDrillable), conditionalVisibility != 0);
				}
				arrayList.add(value);
			}
			return arrayList;
		}

		[LineNumberTable(new byte[]
		{
			160, 255, 102, 113, 113, 113, 108, 127, 9, 107,
			111, 137
		})]
		[Signature("()Ljava/util/List<Lcom/sap/ip/bi/bics/poly/ina/req/impl/api/filter/IInaFilterStore;>;")]
		private java.util.List createMeasureFilters()
		{
			// Returns an empty list unless the layout has measures and reports measure filters. In
			// that case it holds exactly one store: on the measure structure's presentation, with
			// one equality filter per measure.
			java.util.ArrayList arrayList = new java.util.ArrayList();
			java.util.List measures = this.resultRequest.getLayout().getMeasures();
			bool hasMeasureFilters = this.resultRequest.getLayout().hasMeasureFilters();
			if (!measures.isEmpty() && hasMeasureFilters)
			{
				// Reads the measure structure without a null check, so this branch requires
				// newMeasureStructure to have found one.
				string identifiablePresentation = this.getMeasureStructure().getIdentifiablePresentation();
				// Uses a null hierarchy id when the structure has no hierarchy, while
				// newDataCellSortings uses an empty string in that case.
				string id = (this.getMeasureStructure().getHierarchy() != null) ? this.getMeasureStructure().getHierarchy().getId() : null;
				java.util.List inaFilters = this.getInaFilters(measures, id);
				InaPresentationFilterStore value = new InaPresentationFilterStore(identifiablePresentation, PolyValueType.STRING, inaFilters);
				arrayList.add(value);
			}
			return arrayList;
		}

		[LineNumberTable(new byte[]
		{
			160, 178, 107, 162, 108, 124, 162, 108, 191, 12,
			107, 191, 18, 148, 109, 123, 127, 5, 31, 11,
			201
		})]
		[Signature("()Ljava/util/List<Lcom/sap/ip/bi/bics/poly/ina/req/impl/api/sorting/IInaSortingDataCell;>;")]
		private java.util.List newDataCellSortings()
		{
			java.util.List result;
			// Without a measure structure there is nothing to sort data cells by, so the result is
			// null even when sortings were requested.
			if (this.getMeasureStructure() == null)
			{
				result = null;
			}
			else
			{
				java.util.List dataCellSortings = this.resultRequest.getDataCellSortings();
				// With no condition and no requested sortings, the result is null. With a
				// condition present, the method continues even when the request has no sortings.
				if (this.condition == null)
				{
					if (dataCellSortings == null || dataCellSortings.isEmpty())
					{
						return null;
					}
				}
				string identifiablePresentation = this.getMeasureStructure().getIdentifiablePresentation();
				string hierarchyId = (this.getMeasureStructure().getHierarchy() == null) ? "" : this.getMeasureStructure().getHierarchy().getId();
				// A condition replaces any requested data cell sortings. The result is a single
				// grouped sort on the condition's measure, in the direction derived from the
				// condition's operator, with no dimension.
				if (this.condition != null)
				{
					result = java.util.Collections.singletonList(new InaSortDataCell(InaDirection.of(this.condition.getOperator()), true, this.condition.getMeasure().getId(), identifiablePresentation, hierarchyId, null));
				}
				else
				{
					// One grouping flag is shared by every entry. A single sorting gives grouped
					// true. Two ascending sortings on the same measure, neither tied to a
					// dimension with results, give grouped false.
					bool breaks = this.breakGrouping(dataCellSortings);
					bool keepGrouping = !breaks;
					int grouped = (keepGrouping ? 1 : 0);
					java.util.ArrayList arrayList = new java.util.ArrayList(dataCellSortings.size());
					java.util.Iterator iterator = dataCellSortings.iterator();
					while (iterator.hasNext())
					{
						IPolySortingSectionDataCell polySortingSectionDataCell = (IPolySortingSectionDataCell)iterator.next();
						// A sorting without a dimension is sent with an empty dimension id.
						string dimensionId = (polySortingSectionDataCell.getDimension() == null) ? "" : polySortingSectionDataCell.getDimension().getId();
						arrayList.add(new InaSortDataCell(InaDirection.of(polySortingSectionDataCell.getDirection()), grouped != 0, polySortingSectionDataCell.getMeasure().getId(), identifiablePresentation, hierarchyId, dimensionId));
					}
					result = arrayList;
				}
			}
			return result;
		}

		[LineNumberTable(new byte[]
		{
			160, 161, 108, 113, 162, 108, 120, 109, 31, 18,
			200
		})]
		[Signature("()Ljava/util/List<Lcom/sap/ip/bi/bics/poly/ina/req/impl/api/sorting/IInaSortingMember;>;")]
		private java.util.List newMemberSortings()
		{
			// Builds one grouped member sort per requested sorting, keyed by the dimension id and
			// presentation. A sorting without a direction keeps a null direction.
			java.util.List memberSortings = this.resultRequest.getMemberSortings();
			java.util.List result;
			if (memberSortings == null || memberSortings.isEmpty())
			{
				result = null;
			}
			else
			{
				java.util.ArrayList arrayList = new java.util.ArrayList(memberSortings.size());
				java.util.Iterator iterator = memberSortings.iterator();
				while (iterator.hasNext())
				{
					IPolySortingSectionMember polySortingSectionMember = (IPolySortingSectionMember)iterator.next();
					string id = polySortingSectionMember.getDimension().getId();
					arrayList.add(new InaSortMember((polySortingSectionMember.getDirection() != null) ? InaDirection.of(polySortingSectionMember.getDirection()) : null, true, id, polySortingSectionMember.getPresentation()));
				}
				result = arrayList;
			}
			return result;
		}

		[LineNumberTable(new byte[]
		{
			161, 48, 108, 107, 136, 98, 107, 140, 102, 121,
			105, 108, 137, 142, 127, 7, 197, 111, 124, 116,
			99, 127, 5, 147, 232, 84, 232, 44, 231, 85,
			127, 0, 233, 36, 236, 51, 235, 109
		})]
		[Signature("()Ljava/util/List<Lcom/sap/ip/bi/bics/poly/ina/req/impl/api/filter/IInaFilterStore;>;")]
		private java.util.List newDeltaDrillFilters()
		{
			// Returns an empty list when there are no delta drills. Unlike newDrillableSet, this
			// method calls isEmpty directly, so it requires the list to be non-null.
			java.util.List deltaDrills = this.resultRequest.getDeltaDrills();
			java.util.List result;
			if (deltaDrills.isEmpty())
			{
				result = java.util.Collections.emptyList();
			}
			else
			{
				IInaSelectionCapability selectionCapability = null;
				if (this.inaCapability != null)
				{
					selectionCapability = this.inaCapability.getSelectionCapability();
				}
				java.util.ArrayList arrayList = new java.util.ArrayList();
				java.util.Iterator iterator = deltaDrills.iterator();
				while (iterator.hasNext())
				{
					IPolyDeltaDrill polyDeltaDrill = (IPolyDeltaDrill)iterator.next();
					java.util.List contextMembers = polyDeltaDrill.getContextMembers();
					// A delta drill without context members adds no filters.
					if (!contextMembers.isEmpty())
					{
						java.util.ArrayList arrayList2 = new java.util.ArrayList(contextMembers);
						IPolyDrillable drillable = polyDeltaDrill.getMember().getDrillable();
						// Looks up the drilled dimension by id in allDrillables. This requires
						// that drillable to sit on an axis and to have a hierarchy; otherwise no
						// wrapper or hierarchy is found to query.
						bool notDeltaMode = !((IInaDimension)this.allDrillables.get(drillable.getId())).getHierarchy().isHierarchyNavigationDeltaMode();
						if (!notDeltaMode)
						{
							// In delta mode, the drilled member is appended after its context
							// members, and each member gets its own store. For example, 2 context
							// members yield 3 stores.
							arrayList2.add(polyDeltaDrill.getMember());
							java.util.Iterator iterator2 = arrayList2.iterator();
							while (iterator2.hasNext())
							{
								IPolyDeltaDrillMember polyDeltaDrillMember = (IPolyDeltaDrillMember)iterator2.next();
								IPolyDrillableProperties assignedProperties = this.resultRequest.getAssignedProperties(polyDeltaDrillMember.getDrillable());
								string hierarchyId = null;
								// When the properties carry no hierarchy, the filter is built with
								// a null hierarchy id.
								if (assignedProperties != null && assignedProperties.getHierarchyProperties() != null && assignedProperties.getHierarchyProperties().getHierarchy() != null)
								{
									hierarchyId = assignedProperties.getHierarchyProperties().getHierarchy().getId();
								}
								// Each filter matches the member's node together with all of its
								// descendants.
								InaFilterCompare inaFilterCompare = new InaFilterCompare(new DeltaDrillMemberFilter(this, polyDeltaDrillMember), hierarchyId, PolyHierarchicalFilteringOption.MATCHED_NODE_AND_ALL_DESCENDANTS, selectionCapability);
								InaPresentationFilterStore value = new InaPresentationFilterStore(polyDeltaDrillMember.getPresentation().getId(), PolyValueType.STRING, java.util.Collections.singletonList(inaFilterCompare));
								arrayList.add(value);
							}
						}
					}
				}
				result = arrayList;
			}
			return result;
		}

		[LineNumberTable(new byte[]
		{
			160, 242, 112, 162, 125, 108, 2, 232, 69
		})]
		private bool isDimensionInContext(IInaCondition condition, string id)
		{
			bool result;
			// An empty drill context means the condition applies to every dimension.
			if (condition.getDrillContextIds().isEmpty())
			{
				result = true;
			}
			else
			{
				java.util.Iterator iterator = condition.getDrillContextIds().iterator();
				while (iterator.hasNext())
				{
					string contextId = (string)iterator.next();
					if (java.lang.String.instancehelper_equals(contextId, id))
					{
						result = true;
						return result;
					}
				}
				result = false;
			}
			return result;
		}

		public InaMeasureStructureDerived getMeasureStructure()
		{
			return this.measureStructure;
		}

		[LineNumberTable(new byte[]
		{
			160, 211, 108, 162, 119, 119, 119, 162, 103, 109,
			127, 25, 226, 61, 237, 70
		})]
		[Signature("(Ljava/util/List<Lcom/sap/ip/bi/bics/poly/api/request/resultSet/IPolySortingSectionDataCell;>;)Z")]
		private bool breakGrouping(java.util.List dataCellSortings)
		{
			// Returns true only when there are at least two sortings, none of them is tied to a
			// dimension with results, and all share the first sorting's direction and measure id.
			// Any mismatch returns false right away.
			bool result;
			// Callers pass only non-empty lists. A size of zero would fail at the first get below.
			if (dataCellSortings.size() == 1)
			{
				result = false;
			}
			else
			{
				InaDirection asc = InaDirection.of(((IPolySortingSectionDataCell)dataCellSortings.get(0)).getDirection());
				string measureId = ((IPolySortingSectionDataCell)dataCellSortings.get(0)).getMeasure().getId();
				if (this.hasResult((IPolySortingSectionDataCell)dataCellSortings.get(0)))
				{
					result = false;
				}
				else
				{
					int i = 1;
					while (i < dataCellSortings.size())
					{
						IPolySortingSectionDataCell polySortingSectionDataCell = (IPolySortingSectionDataCell)dataCellSortings.get(i);
						if (this.hasResult(polySortingSectionDataCell))
						{
							result = false;
							return result;
						}
						if (!asc.Equals(InaDirection.of(polySortingSectionDataCell.getDirection())))
						{
							result = false;
							return result;
						}
						if (!java.lang.String.instancehelper_equals(measureId, polySortingSectionDataCell.getMeasure().getId()))
						{
							result = false;
							return result;
						}
						i++;
					}
					result = true;
				}
			}
			return result;
		}

		// Reports whether the axis dimension with the sorting's dimension id has results. It
		// throws when that id is on no axis, so every data cell sorting with a dimension here
		// must point at a dimension in the layout. A sorting without a dimension has no results.
		[LineNumberTable(new byte[]
		{
			160, 231, 116, 127, 12, 124, 10, 41, 232, 71
		})]
		private bool hasResult(IPolySortingSectionDataCell dataCellSorting)
		{
			if (dataCellSorting.getDimension() == null)
			{
				return false;
			}
			// Scans the axes in PolyAxis order, and the first wrapper whose id matches decides the
			// result.
			PolyAxis[] array = PolyAxis.values();
			int i = 0;
			int count = array.Length;
			while (i < count)
			{
				PolyAxis polyAxis = array[i];
				java.util.Iterator iterator = ((java.util.List)this.drillables.get(polyAxis)).iterator();
				while (iterator.hasNext())
				{
					IInaDimension inaDimension = (IInaDimension)iterator.next();
					if (java.lang.String.instancehelper_equals(inaDimension.getId(), dataCellSorting.getDimension().getId()))
					{
						return inaDimension.hasResults();
					}
				}
				i++;
			}
			throw java.lang.Throwable.__unmap(new java.lang.IllegalArgumentException("The sorting is on an illegal dimension."));
		}

		[LineNumberTable(new byte[]
		{
			161, 13, 98, 107, 140, 108, 120, 104, 232, 85,
			231, 43, 231, 86, 233, 40, 232, 90
		})]
		[Signature("(Ljava/util/List<+Lcom/sap/ip/bi/bics/poly/api/query/member/measure/IPolyMeasure;>;Ljava/lang/String;)Ljava/util/List<Lcom/sap/ip/bi/bics/poly/ina/req/impl/api/filter/IInaFilter;>;")]
		private java.util.List getInaFilters(java.util.List measures, string hierarchyId)
		{
			// The selection capability stays null when no capability was given, and each filter is
			// built with that null.
			IInaSelectionCapability selectionCapability = null;
			if (this.inaCapability != null)
			{
				selectionCapability = this.inaCapability.getSelectionCapability();
			}
			// Produces one equality filter per measure id, in the order of the measures.
			java.util.ArrayList arrayList = new java.util.ArrayList(measures.size());
			java.util.Iterator iterator = measures.iterator();
			while (iterator.hasNext())
			{
				IPolyMeasure polyMeasure = (IPolyMeasure)iterator.next();
				string memberId = polyMeasure.getId();
				InaFilterCompare value = new InaFilterCompare(new EqualValueFilter(this, memberId), hierarchyId, PolyHierarchicalFilteringOption.MATCHED_NODE_AND_ALL_DESCENDANTS, selectionCapability);
				arrayList.add(value);
			}
			return arrayList;
		}

		[LineNumberTable((ushort)113)]
		[Signature("(Lcom/sap/ip/bi/bics/poly/api/util/PolyAxis;)Ljava/util/List<+Lcom/sap/ip/bi/bics/poly/ina/req/impl/api/IInaDimension;>;")]
		public java.util.List getDimensions(PolyAxis axis)
		{
			// Returns the stored list itself rather than a copy, so callers share it with
			// hasResult.
			return (java.util.List)this.drillables.get(axis);
		}

		public IInaCondition getCondition()
		{
			return this.condition;
		}

		[Signature("()Ljava/util/List<Lcom/sap/ip/bi/bics/poly/ina/req/impl/api/filter/IInaFilterStore;>;")]
		public java.util.List getDynamicFilters()
		{
			return this.dynamicFilters;
		}

		[Signature("()Ljava/util/List<Lcom/sap/ip/bi/bics/poly/ina/req/impl/api/filter/IInaFilterStore;>;")]
		public java.util.List getMeasureFilters()
		{
			return this.measureFilters;
		}

		[Signature("()Ljava/util/List<Lcom/sap/ip/bi/bics/poly/ina/req/impl/api/filter/IInaFilterStore;>;")]
		public java.util.List getFixedFilters()
		{
			return this.fixedFilters;
		}

		[Signature("()Ljava/util/List<Lcom/sap/ip/bi/bics/poly/ina/req/impl/api/variable/IInaVariable;>;")]
		public java.util.List getVariables()
		{
			return this.variables;
		}

		[LineNumberTable((ushort)148)]
		[Signature("()Ljava/util/List<+Lcom/sap/ip/bi/bics/poly/api/request/resultSet/planning/IPolyPlannedValue;>;")]
		public java.util.List getPlannedValues()
		{
			// These forward to the request on each call instead of storing the values at
			// construction.
			return this.resultRequest.getPlannedValues();
		}

		[LineNumberTable(153)]
		public bool showDataEntrySupportInformation()
		{
			return this.resultRequest.showDataEntrySupportInformation();
		}

		[LineNumberTable(158)]
		public java.lang.Integer getMaxDataCells()
		{
			return this.resultRequest.getMaxDataCells();
		}

		[Signature("()Ljava/util/List<Lcom/sap/ip/bi/bics/poly/ina/req/impl/api/sorting/IInaSortingDataCell;>;")]
		public java.util.List getDataCellSortings()
		{
			return this.dataCellSortings;
		}

		[LineNumberTable(168)]
		public bool forceMeasuresToAxisNone()
		{
			// Requires a capability. The builders above tolerate a null capability, but this call
			// dereferences it directly.
			return this.inaCapability.getLayoutCapability().forceMeasuresToAxisNone();
		}

		[Signature("()Ljava/util/List<Lcom/sap/ip/bi/bics/poly/ina/req/impl/api/sorting/IInaSortingMember;>;")]
		public java.util.List getMemberSortings()
		{
			return this.memberSortings;
		}

		[LineNumberTable(new byte[]
		{
			160, 64, 102, 108, 120, 109, 104, 110, 124, 47,
			169, 246, 57, 235, 74
		})]
		[Signature("()Ljava/util/List<Lcom/sap/ip/bi/bics/poly/ina/req/impl/api/IInaDeltaDrill;>;")]
		public java.util.List newDeltaDrills()
		{
			// Builds new objects on every call and converts every delta drill of the request.
			// Unlike newDeltaDrillFilters, it keeps drills that have no context members or whose
			// hierarchy is not in delta mode.
			java.util.ArrayList arrayList = new java.util.ArrayList();
			java.util.List deltaDrills = this.resultRequest.getDeltaDrills();
			java.util.Iterator iterator = deltaDrills.iterator();
			while (iterator.hasNext())
			{
				IPolyDeltaDrill polyDeltaDrill = (IPolyDeltaDrill)iterator.next();
				InaDeltaDrillMember inaDeltaDrillMember = InaDeltaDrillMember.newInstance(polyDeltaDrill.getMember());
				java.util.List contextMembers = polyDeltaDrill.getContextMembers();
				java.util.ArrayList arrayList2 = new java.util.ArrayList(contextMembers.size());
				java.util.Iterator iterator2 = contextMembers.iterator();
				while (iterator2.hasNext())
				{
					IPolyDeltaDrillMember polyDeltaDrillMember = (IPolyDeltaDrillMember)iterator2.next();
					arrayList2.add(InaDeltaDrillMember.newInstance(polyDeltaDrillMember));
				}
				// The drilled member and its context members keep the request's order, and each
				// drill keeps its drill level.
				arrayList.add(new InaDeltaDrill(inaDeltaDrillMember, arrayList2, polyDeltaDrill.getDrillLevel()));
			}
			return arrayList;
		}

		[LineNumberTable(1)]
		[Signature("()Lcom/sap/ip/bi/bics/poly/ina/req/impl/api/IInaMeasureStructure;")]
		[Modifiers(Modifiers.Synthetic | Modifiers.Bridge | Modifiers.Public)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		IInaMeasureStructure dramevel.ip.bi.bics.poly.ina.req.impl.api.IInaLayout.getMeasureStructure()
		{
			// Satisfies the interface's return type by returning the same stored measure
			// structure.
			return this.getMeasureStructure();
		}
	}
}
