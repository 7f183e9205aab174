/*
 * Builds a member request for one dimension and holds its filters, sorting, variables and
 * capability data until a layout is requested. The constructor converts the static filters once,
 * through a factory driven by the selection capability. Dynamic filters are converted again on
 * each newLayout call. newLayout chooses between the full variable list and a value-help list
 * centred on one named variable, then wraps the request, the dynamic filters and the variables in
 * a member layout.
 */
using dramevel.ip.bi.bics.poly.api.clientinfo;
using dramevel.ip.bi.bics.poly.ina.req.api;
using dramevel.ip.bi.bics.poly.ina.req.impl.api;
using dramevel.ip.bi.bics.poly.ina.req.impl.api.filter;
using dramevel.ip.bi.bics.poly.ina.req.impl.api.sorting;
using dramevel.ip.bi.bics.poly.ina.req.impl.api.variable;
using InaCapabilityType = dramevel.ip.bi.bics.poly.ina.req.api.type.InaCapabilityType;
using InaJsRequestType = dramevel.ip.bi.bics.poly.ina.req.impl.type.InaJsRequestType;
using dramevel.ip.bi.bics.poly.api.query;
using dramevel.ip.bi.bics.poly.api.query.variable;
using IPolyDimensionFilterList = dramevel.ip.bi.bics.poly.api.request.resultSet.filter.list.IPolyDimensionFilterList;
using IPolyFilterList = dramevel.ip.bi.bics.poly.api.request.resultSet.filter.list.IPolyFilterList;
using InaFixedFiltersResultFactory = dramevel.ip.bi.bics.poly.ina.req.impl.factory.generic.InaFixedFiltersResultFactory;
using Collections = java.util.Collections;
using ArrayList = java.util.ArrayList;
using IllegalArgumentException = java.lang.IllegalArgumentException;
using InaDrillableFilterResultFactory = dramevel.ip.bi.bics.poly.ina.req.impl.factory.generic.InaDrillableFilterResultFactory;

namespace dramevel.ip.bi.bics.poly.ina.req.impl.@object
{

	internal sealed class InaRequestMember : AbstractInaBaseRequest
	{
		internal IInaDimension dimension;

		/// <summary>
		/// Kept unconverted; newLayout turns these into drillable filters each time it runs.
		/// </summary>
		private java.util.List dynamicPolyFilters;

		internal java.util.List fixedFilters;
		private java.util.List polyVariables;
		private IInaCapability inaCapability;
		internal java.util.List memberSortings;
		private string variableOfDimension;

		public InaRequestMember(IInaDimension dimension, java.util.Set supportedCapabilityTypes, IPolyQueryId id, java.util.List dynamicPolyFilters, java.util.List polyFilters, IInaSortingMember polySorting, java.util.List polyVariables, IInaCapability inaCapability, string variableOfDimension, IPolyClientInfo clientInfo) : base(InaJsRequestType.MEMBER, supportedCapabilityTypes, id, clientInfo)
		{
			this.dimension = dimension;
			this.dynamicPolyFilters = dynamicPolyFilters;
			this.polyVariables = polyVariables;
			// At most one member sorting is held: a single-element list, or null when no sorting
			// is given.
			this.memberSortings = polySorting != null ? Collections.singletonList(polySorting) : null;
			this.inaCapability = inaCapability;
			this.variableOfDimension = variableOfDimension;
			// Must run after inaCapability is assigned, because toFilterStore reads its selection
			// capability.
			this.fixedFilters = toFilterStore(polyFilters);
		}

		private java.util.List toFilterStore(java.util.List polyFilters)
		{
			if (polyFilters == null)
			{
				// A null filter list yields an empty list, so fixedFilters is never null after
				// construction.
				return Collections.emptyList();
			}
			InaFixedFiltersResultFactory factory = new InaFixedFiltersResultFactory(polyFilters, inaCapability.getSelectionCapability());
			return factory.getFilters();
		}

		/// <summary>
		/// Finds the first variable whose id equals variableOfDimension and returns it, flagged
		/// true, followed by those of its prerequisites that are also in polyVariables, flagged
		/// false. Prerequisites outside polyVariables are dropped. Example: polyVariables A, B, C
		/// with variableOfDimension "B" and B's prerequisites A and D gives B, A. If no id matches,
		/// IllegalArgumentException is thrown.
		/// </summary>
		private java.util.List newVariableOfValueHelp()
		{
			java.util.Iterator variableIterator = polyVariables.iterator();
			while (variableIterator.hasNext())
			{
				IPolyVariable variable = (IPolyVariable)variableIterator.next();
				if (variable.getId().Equals(variableOfDimension))
				{
					ArrayList inaVariables = new ArrayList();
					inaVariables.add(newVariable(variable, true));
					java.util.Iterator prerequisiteIterator = variable.getPrerequisiteVariables().iterator();
					while (prerequisiteIterator.hasNext())
					{
						IPolyVariable prerequisite = (IPolyVariable)prerequisiteIterator.next();
						if (polyVariables.contains(prerequisite))
						{
							inaVariables.add(newVariable(prerequisite, false));
						}
					}
					return inaVariables;
				}
			}
			throw new IllegalArgumentException("Cannot find variable " + variableOfDimension + ".");
		}

		public override IInaLayout newLayout()
		{
			java.util.List variables;
			// With no value-help variable named, all variables are built; otherwise only the
			// value-help variable and its prerequisites are.
			if (variableOfDimension == null)
			{
				variables = newVariables();
			}
			else
			{
				variables = newVariableOfValueHelp();
			}

			InaDrillableFilterResultFactory factory = new InaDrillableFilterResultFactory(dynamicPolyFilters, inaCapability.getSelectionCapability());
			java.util.List dynamicFilters = factory.getFilters();

			return new InaMemberLayout(this, dynamicFilters, variables);
		}

		protected internal override java.util.List getPolyVariables()
		{
			return polyVariables;
		}
	}

}
