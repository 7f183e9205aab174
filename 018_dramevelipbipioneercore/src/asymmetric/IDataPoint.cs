using System.Collections.Generic;

using dramevel.ip.bi.pioneer.core.utils;

namespace dramevel.ip.bi.pioneer.core.asymmetric {
    /// <summary>
    /// Defines functionality for accessing data modeled after the BW cube concept.
    /// </summary>
    public interface IDataPoint : IDataPointDefinition {
        /// <summary>
        /// Read-write; Sets or gets the definition of the data point from which this data 
		/// point is defined. Required to provide correct result
        /// values for formulas computed by Microsoft Excel.
        /// </summary>
        IDataPointDefinition Definition { get; set; }

        /// <summary>
        /// Read-write; Sets or gets the unformatted value of the data point as .NET 
		/// object. This value is not available until the data point is 
		/// successfully retrieved.
        /// </summary>
        object Value { get; set; }

		/// <summary>
		/// Read-write; Sets or gets the type of the value.
		/// </summary>
		CreValueType ValueType { get; set; }

        /// <summary>
        /// Read-write; Indicates whether or not the data point is a calculated data point. 
		/// Calculated data points are not evaluated by the data provider, but rather 
		/// calculated on the client.
        /// </summary>
        bool IsCalculated { get; set; }
        
        /// <summary>
        /// Read-only; The collection of data errors. This collection is empty until one or more of the 
		/// data errors occurs.
        /// </summary>
		ICollection<IError> Errors { get; }

        /// <summary>
        /// Merges another given data point with the current data point.
        /// </summary>
        /// <param name="otherDataPoint"></param>
        void MergeDataPoint(IDataPoint otherDataPoint);

        /// <summary>
        /// Invalidate this data point.
        /// </summary>
        void Invalidate();

        ///<summary>
        /// Read-write; Sets or gets the format string.
        ///</summary>
        string FormatString { get; set; }
        
        /// <summary>
        /// Read-write; Sets or gets the currency unit.
        /// </summary>
        string CurrencyUnit { get; set; }
    }
}
