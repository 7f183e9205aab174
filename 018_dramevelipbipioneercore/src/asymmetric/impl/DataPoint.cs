/*
 * Wraps a data point definition together with the value computed for it, plus its format string,
 * currency unit, value type, calculated flag and errors. Data source, measure and filters are read
 * straight from the wrapped definition. Equality and hashing also go through that definition, so
 * two points with equal definitions act as the same dictionary key. MergeDataPoint lets one point
 * take resolved data source, measure and filters from an equal point. Invalidate drops resolved
 * measure and filter objects so they can be resolved again, and resets format string and currency
 * unit.
 */
using dramevel.ip.bi.pioneer.core.utils;
using System;
using System.Collections.Generic;
using System.Linq;

namespace dramevel.ip.bi.pioneer.core.asymmetric.impl
{
	public class DataPoint : IDataPoint, IDataPointDefinition
	{
		public string FormatString { get; set; } = string.Empty;
		public string CurrencyUnit { get; set; } = string.Empty;
		/// <summary>
		/// Set by the constructor; afterwards the Definition setter can only swap it for an equal
		/// instance.
		/// </summary>
		private IDataPointDefinition _definition;
        private List<IError> _errors;

        public DataPoint(IDataPointDefinition definition)
        {
            _definition = definition;
        }

        public IDataPointDefinition Definition {
            get
            {
                return _definition;
            }
            set
            {
                // Only a definition equal to the current one is accepted, replacing the instance;
                // any other value throws ArgumentException.
                if (_definition.Equals(value))
                {
                    _definition = value;
                } else
                {
                    throw new ArgumentException();
                }
            }
        }

        public object Value { get; set; }

        public CreValueType ValueType { get; set; }

        public bool IsCalculated { get; set; }

        /// <summary>
        /// Created on first read, so the getter never returns null and a point that records no
        /// errors allocates no list.
        /// </summary>
        public ICollection<IError> Errors {
            get
            {
                if(_errors == null)
                {
                    _errors = new List<IError>();
                }
                return _errors;
            }
        }

        public IDataSource DataSource {
            get
            {
                return _definition.DataSource;
            }
        }

        public IMeasure Measure {
            get
            {
                return _definition.Measure;
            }
        }

        public ICollection<IFilter> Filters {
            get
            {
                return _definition.Filters;
            }
        }

        /// <summary>
        /// Any IDataPoint, not only this class, is equal when its Definition equals ours; null and
        /// other objects give false.
        /// </summary>
        public override bool Equals(object obj)
        {
            IDataPoint other = obj as IDataPoint;
            if(other != null)
            {
                return Definition.Equals(other.Definition);
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// Built only from the definition's hash, which fits Equals comparing only definitions.
        /// </summary>
        public override int GetHashCode()
        {
            return Definition.GetHashCode() * 42;
        }

        /// <summary>
        /// Resets the measure and each filter that implements IInvalidateable; the data source is
        /// not touched here. Format string and currency unit go back to empty.
        /// </summary>
        public void Invalidate()
        {
            if(Definition.Measure is IInvalidateable iValidatable)
            {
                iValidatable.Invalidate();
            }
            FormatString = string.Empty;
            CurrencyUnit = string.Empty;
            foreach (IFilter iFilter in Definition.Filters)
            {
                if (iFilter is IInvalidateable iInvalidatable)
                {
                    iInvalidatable.Invalidate();
                }
            }

            FormatString = string.Empty;
        }

        public bool IsCompatible(IDataPointDefinition otherDataPointDefinition)
        {
            return _definition.IsCompatible(otherDataPointDefinition);
        }

        /// <summary>
        /// Does nothing unless the other point is equal and our definition is the concrete
        /// DataPointDefinition whose parts can be reassigned. Data source and measure are each
        /// taken from the other point only when ours is unresolved and theirs is resolved, so a
        /// resolved part is never overwritten.
        /// </summary>
        public void MergeDataPoint(IDataPoint otherDataPoint)
        {
            if(!Equals(otherDataPoint))
            {
                return;
            }

            if (Definition is DataPointDefinition definition)
            {
                if (!IsResolved(Definition.DataSource) && IsResolved(otherDataPoint.DataSource))
                {
                    definition.DataSource = otherDataPoint.DataSource;
                }

                if (!IsResolved(Definition.Measure) && IsResolved(otherDataPoint.Measure))
                {
                    definition.Measure = otherDataPoint.Measure;
                }

                MergeFilters(definition, otherDataPoint);
            }
        }

        /// <summary>
        /// Builds a new list in our filter order. A resolved filter is kept as it is. An unresolved
        /// one is replaced by the first equal filter of the other definition if that filter is
        /// resolved, and is kept otherwise. An unresolved filter with no equal counterpart is not
        /// added. Example: ours [A unresolved, B resolved] and theirs [A' resolved] give [A', B].
        /// </summary>
        private void MergeFilters(DataPointDefinition definition, IDataPointDefinition otherDefinition)
        {
            List<IFilter> resultFilters = new List<IFilter>(Definition.Filters.Count);
            foreach (IFilter filter in Definition.Filters)
            {
                if (IsResolved(filter))
                {
                    resultFilters.Add(filter);
                    continue;
                }

                foreach (IFilter otherFilter in otherDefinition.Filters)
                {
                    if (filter.Equals(otherFilter))
                    {
                        if (IsResolved(otherFilter))
                        {
                            resultFilters.Add(otherFilter);
                        }
                        else
                        {
                            resultFilters.Add(filter);
                        }
                        // Only the first equal filter of the other definition is considered.
                        break;
                    }
                }
            }
            definition.Filters = resultFilters;
        }

        /// <summary>
        /// Anything that does not implement IResolvable, null included, counts as unresolved.
        /// </summary>
        private bool IsResolved(object item)
        {
            if (item is IResolvable iResolvable)
            {
                return iResolvable.IsResolved;
            }
            return false;
        }
    }
}
