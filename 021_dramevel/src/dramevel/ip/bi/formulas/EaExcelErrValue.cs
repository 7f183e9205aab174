/*
 * Wraps a spreadsheet error kind as an integer in a COM-visible class, and maps a raw cell value
 * to such a wrapper. GetExcelErrValue compares the boxed value against seven fixed integer
 * constants and builds the matching wrapper. Value then returns the enum's integer.
 */
using System;
using System.Runtime.InteropServices;

namespace dramevel.ip.bi.formulas
{
    /// <summary>
    /// Value object for storing excel error value
    /// </summary>
    [ComVisible(true)]
    [ClassInterface(ClassInterfaceType.None)]
    [Guid("53B8ECA3-5D0B-438a-8D05-84BF6CBBF680")]
    [ProgId("EaExcelErrValue")]
    public class EaExcelErrValue : IEaExcelErrValue
    {
        private int _value;

        /// <summary>
        /// Stores the enum as its underlying integer, so Value returns the cast number rather than
        /// the enum.
        /// </summary>
        public EaExcelErrValue(EaXlOprErrValueEnum value)
        {
            _value = (int)value;
        }

        public int Value()
        {
            return _value;
        }


        /// <summary>
        /// Returns null when the cell value matches no case, so callers must read null as "not an
        /// error value".
        /// </summary>
        internal static EaExcelErrValue GetExcelErrValue(object cellValue)
        {
            EaExcelErrValue excelError = null;

            // Constant patterns on an object match only a boxed int equal to the case value. A
            // null, a string, or the same number boxed as long or double falls through to the null
            // result.
            switch (cellValue)
            {
                // #N/A
                case -2146826246:
                    excelError = new EaExcelErrValue(EaXlOprErrValueEnum.ErrNA);
                    break;

                // #DIV/0!
                case -2146826281:
                    excelError = new EaExcelErrValue(EaXlOprErrValueEnum.ErrDiv0);
                    break;

                // #NULL!
                case -2146826288:
                    excelError = new EaExcelErrValue(EaXlOprErrValueEnum.ErrNull);
                    break;

                // #REF!
                case -2146826265:
                    excelError = new EaExcelErrValue(EaXlOprErrValueEnum.ErrRef);
                    break;

                // #VALUE!
                case -2146826273:
                    excelError = new EaExcelErrValue(EaXlOprErrValueEnum.ErrValue);
                    break;

                // #NUM!
                case -2146826252:
                    excelError = new EaExcelErrValue(EaXlOprErrValueEnum.ErrNum);
                    break;

                // #NAME?
                case -2146826259:
                    excelError = new EaExcelErrValue(EaXlOprErrValueEnum.ErrName);
                    break;
            }

            return excelError;
        }
    }
}
