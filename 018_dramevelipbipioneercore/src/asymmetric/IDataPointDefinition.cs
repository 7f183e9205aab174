using System.Collections.Generic;

namespace dramevel.ip.bi.pioneer.core.asymmetric {
    /// <summary>
    /// Defines functionality for specifying and accessing the definition of a data point modeled after the concepts of a BW cube.
    /// </summary>
    public interface IDataPointDefinition {
        /// <summary>
        /// Read-only; Gets the data source from which to access the data point.
        /// </summary>
        IDataSource DataSource { get; }
        /// <summary>
        /// Read-only; Gets the measure of the data point.
        /// </summary>
        IMeasure Measure { get; }
        /// <summary>
        /// Read-only; Gets the filter definition that identifies the data point. 
		/// <para>
		/// To identify a data point the caller has to specify a filter
		/// definition that references each dimension part of the query.
		/// </para>
		/// <para> 
		/// The <see cref="IFilter.Component"/> property may be set to null; in which
		/// case the default member is used.
        /// </para>
        /// <para>
		/// The <see cref="IFilter.Display"/> property may be set to null; in which 
		/// case the member will be used in its configured display mode.
        /// </para>
        /// </summary>
        ICollection<IFilter> Filters { get; }

        /// <summary>
        /// Checks the given other data point definition is compatible 
        /// with the data point definition.
        /// </summary>
        /// <param name="otherDataPointDefinition"></param>
        /// <returns></returns>
        bool IsCompatible(IDataPointDefinition otherDataPointDefinition);
    }
}
