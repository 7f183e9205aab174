/*
 * Validates data points by checking whether their data source, measure and filters resolve, and
 * turns each unresolved part into an error object. The instance Check walks the collection passed
 * to the constructor, clears each point's Errors and refills them from the static
 * Check(IDataPoint), so a second run replaces the errors rather than adding to them. All the
 * static overloads use IsResolved, which treats an item as resolved only if it implements
 * IResolvable and reports true. Checks stop early: an unresolved data source skips every other
 * check, and an unresolved filter dimension skips that filter's component check.
 */
using dramevel.ip.bi.pioneer.core.asymmetric.errors;
using System;
using System.Collections.Generic;
using System.Linq;

namespace dramevel.ip.bi.pioneer.core.asymmetric
{
    class ErrorHandler
    {
        private ICollection<IDataPoint> _dataPoints;

        public ErrorHandler(ICollection<IDataPoint> dataPoints)
        {
            _dataPoints = dataPoints;
        }

        internal void Check()
        {
            foreach (IDataPoint datapoint in this._dataPoints)
            {
                // Clearing first means a part that has since resolved loses its earlier error.
                datapoint.Errors.Clear();
                foreach (IError error in Check(datapoint))
                {
                    datapoint.Errors.Add(error);
                }
            }
        }

        internal static ICollection<IError> Check(IDataPoint dataPoint)
        {
            List<IError> errors = new List<IError>();
            IDataPointDefinition definition = dataPoint.Definition;
            errors.AddRange(Check(definition.DataSource));

            // An unresolved data source is reported alone; the measure and filters are not
            // examined.
            if (errors.Count > 0)
                return errors;

            errors.AddRange(Check(definition.Measure));

            foreach (IFilter filter in definition.Filters)
            {
                errors.AddRange(Check(filter));
            }
            return errors;
        }

        internal static IEnumerable<IError> Check(IDataSource dataSource)
        {
            if (!IsResolved(dataSource))
            {
                return new List<IError> { new DataSourceError(dataSource) };
            }
            return Enumerable.Empty<IError>();
        }

        /// <summary>
        /// An unresolved measure whose name is null or empty yields no error, so a missing measure
        /// passes, while an unresolved measure with a non-empty name yields one MeasureError.
        /// </summary>
        internal static IEnumerable<IError> Check(IMeasure measure)
        {
            if (!IsResolved(measure))
            {
                string name = measure?.Name;
                if (!string.IsNullOrEmpty(name))
                {
                    return new List<IError> { new MeasureError(measure) };
                }
            }
            return Enumerable.Empty<IError>();
        }

        internal static IEnumerable<IError> Check(IDimension dimension)
        {
            if (!IsResolved(dimension))
            {
                return new List<IError> { new DimensionError(dimension) };
            }
            return Enumerable.Empty<IError>();
        }

        internal static IEnumerable<IError> Check(IComponent component)
        {
            if (!IsResolved(component))
            {
                return new List<IError> { new ComponentError(component) };
            }
            return Enumerable.Empty<IError>();
        }

        /// <summary>
        /// A resolved filter is not examined further. An unresolved filter whose dimension and
        /// component both resolve yields an empty list.
        /// </summary>
        internal static IEnumerable<IError> Check(IFilter filter)
        {
            if (!IsResolved(filter))
            {
                List<IError> dimensionErrors = new List<IError>();
                dimensionErrors.AddRange(Check(filter.Dimension));
                if (dimensionErrors.Count == 0)
                {
                    dimensionErrors.AddRange(Check(filter.Component));
                }
                return dimensionErrors;
            }
            return Enumerable.Empty<IError>();
        }

        /// <summary>
        /// Null, or any object that does not implement IResolvable, counts as unresolved; a null
        /// data source therefore yields a DataSourceError.
        /// </summary>
        private static bool IsResolved(Object item)
        {
            if ((item is IResolvable) && ((IResolvable)item).IsResolved)
                return true;
            return false;
        }


    }
}
