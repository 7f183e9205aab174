/*
 * Holds the data source, measure and filter collection that define a data point, and compares such
 * definitions at two levels. IsCompatible is the looser test: it requires the same data source and
 * the same set of filter dimensions, and ignores the measure and each filter's component. Equals
 * requires the same data source, the same measure and the same filters in any order, and
 * GetHashCode sums the parts so that filter order does not change it. ToString builds a
 * comma-separated label, putting a placeholder where the data source or measure is missing.
 */
using dramevel.ip.bi.pioneer.core.asymmetric;
using System;
using System.Collections.Generic;
using System.Text;

namespace dramevel.ip.bi.pioneer.core.asymmetric
{
    internal class DataPointDefinition : IDataPointDefinition
    {
        private IDataSource _datasource;
        private IMeasure _measure;
        public IDataSource DataSource { get => _datasource; set => _datasource = value; }
        public IMeasure Measure { get => _measure; set => _measure = value; }
        public ICollection<IFilter> Filters { get => _filters; set => _filters = value; }

        /// <summary>
        /// Starts as an empty list, so Count and enumeration work before any filter is assigned;
        /// the setter can replace the whole collection.
        /// </summary>
        private ICollection<IFilter> _filters = new List<IFilter>();

        /// <summary>
        /// Checks only dimensions, so filters on dimensions A and B match filters on B and A even
        /// when their components differ. Each of this definition's dimensions is searched for on
        /// its own, so with equal counts {A, A} against {A, B} also passes.
        /// </summary>
        public bool IsCompatible(IDataPointDefinition otherDataPointDefinition)
        {
            if (!this.DataSource.Equals(otherDataPointDefinition.DataSource))
                return false;

            if (this.Filters.Count != otherDataPointDefinition.Filters.Count)
                return false;

            foreach (IFilter filter in this.Filters)
            {
                IDimension theDimension = filter.Dimension;
                bool found = false;
                foreach (IFilter filter2 in otherDataPointDefinition.Filters)
                {
                    if (theDimension.Equals(filter2.Dimension))
                    {
                        found = true;
                        break;
                    }
                }
                if (!found)
                    return false;
            }
            return true;
        }

        /// <summary>
        /// Accepts any IDataPointDefinition implementation, not only this class.
        /// </summary>
        public override bool Equals(object obj)
        {
            IDataPointDefinition otherDefinition = obj as IDataPointDefinition;
            if (otherDefinition == null)
                return false;
            if (!this.DataSource.Equals(otherDefinition.DataSource))
                return false;
            if (!this.Measure.Equals(otherDefinition.Measure))
                return false;
            if (!this.FiltersAreEqual(otherDefinition))
                return false;
            return true;
        }

        private bool FiltersAreEqual(IDataPointDefinition otherDefinition)
        {
            // Filters are equal when otherDefinition has the same size and every filter of this definition is contained in the filters of the other definition
            if (this.Filters.Count != otherDefinition.Filters.Count)
                return false;
            foreach (IFilter filter in this.Filters)
            {
                if (!otherDefinition.Filters.Contains(filter))
                    return false;
            }
            // The reverse pass is needed when filters repeat: {F, F} against {F, G} has equal
            // counts and passes the first loop, but fails here on G.
            foreach (IFilter filter in otherDefinition.Filters)
            {
                if (!this.Filters.Contains(filter))
                {
                    return false;
                }
            }

            return true;
        }

        /// <summary>
        /// A sum does not depend on filter order, which keeps it consistent with FiltersAreEqual;
        /// overflow wraps in C#'s default unchecked context.
        /// </summary>
        public override int GetHashCode()
        {
            return this.DataSource.GetHashCode() + this.Measure.GetHashCode() + this.GetFiltersHashCode();
        }

        private int GetFiltersHashCode()
        {
            // Seeding with the count folds the number of filters into the hash along with each
            // filter's own hash.
            int hash = this.Filters.Count;
            foreach (IFilter f in this.Filters)
            {
                hash += f.GetHashCode();
            }
            return hash;
        }

        /// <summary>
        /// Uses the measure's Name but ToString for the data source and filters; with neither a
        /// data source nor a measure and no filters, the result is "#undefined_datasource,
        /// #undefined_measure".
        /// </summary>
        public override string ToString()
        {
            StringBuilder stb = new StringBuilder();
            if (this.DataSource != null)
            {
                stb.Append(this.DataSource.ToString());
            }
            else
            {
                stb.Append("#undefined");
                stb.Append('_');
                stb.Append("datasource");
            }
            stb.Append(", ");
            if (this.Measure != null)
            {
                stb.Append(this.Measure.Name);
            }
            else
            {
                stb.Append("#undefined");
                stb.Append('_');
                stb.Append("measure");
            }

            foreach (IFilter filter in this.Filters)
            {
                stb.Append(", ");
                stb.Append(filter.ToString());
            }

            return stb.ToString();
        }
    }
}
