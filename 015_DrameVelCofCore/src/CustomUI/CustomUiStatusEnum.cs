using System;

namespace DrameVel.Cof.Core.CustomUI
{
    /// <summary>
    /// CustomUi Area
    /// The Values are OR-coded so that each value has one binary digit. 
    /// Reserved PNG digits are: 2, 4, 8, 16, 32
    /// </summary>
    [Flags]
    public enum CustomUiStatusEnum
    {
        /// <summary>
        /// Unknown CustomUi or we do not check for CustomUi.
        /// </summary>
        UnknownStatus = 1,
        /// <summary>
        /// No CustomUi included
        /// </summary>
        NoCustomUi = 2,
        /// <summary>
        /// Sap AddIn CustomUi included
        /// </summary>
        SapAddInCustomui = 4,
        /// <summary>
        /// Combined CustomUi included (for AppBuilder purpose)
        /// </summary>
        AppBuilderCustomUi = 8,
        /// <summary>
        /// Any other CustomUi included (non SAP CustomUi)
        /// </summary>
        OtherCustomUi = 16
    }

}
