using System;
using DrameVel.Cof.Interfaces.Excel;

namespace DrameVel.Cof.Core.Excel
{
    /// <summary>
    /// Not part of the Excel add-in API. Subject to change.
    /// </summary>
    internal class CofRange : ICofRange
    {
        /// <summary>
        /// Holds the interop range it was given; the range is never released here.
        /// </summary>
        public Microsoft.Office.Interop.Excel.Range Range { get; private set; }

        public CofRange(Microsoft.Office.Interop.Excel.Range range)
        {
            Range = range;
        }
    }
}
