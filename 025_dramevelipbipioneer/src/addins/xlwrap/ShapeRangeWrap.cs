/*
 * Wraps an Excel interop ShapeRange as IShapeRange so a group of shapes can be deleted. The delete
 * call is passed as a delegate to the office accessor of the current session rather than run
 * directly.
 */
using dramevel.ip.bi.pioneer.core.office;
using dramevel.ip.bi.pioneer.core.main;
using dramevel.ip.bi.pioneer.excel.xl;

namespace dramevel.ip.bi.pioneer.addins.xlwrap
{
    public class ShapeRangeWrap : IShapeRange
    {
        #region c'tor
        public ShapeRangeWrap(Microsoft.Office.Interop.Excel.ShapeRange iXlShapeRange)
        {
            mXlShapeRange = iXlShapeRange;
        }
        #endregion

        #region Public Methods

        public void Delete()
        {
            GetOfficeAccessor().AccessXlVoid(delegate
            {
                mXlShapeRange.Delete();
            });
        }

        #endregion Public Methods

        #region Private Methods
        /// <summary>
        /// Reads the accessor from the session singleton on every call instead of caching it in a
        /// field.
        /// </summary>
        private CrOfficeAccessor GetOfficeAccessor()
        {
            return CrSession.Instance.OfficeAccessor;
        }
        #endregion Private Methods

        #region Data Members

        Microsoft.Office.Interop.Excel.ShapeRange mXlShapeRange;

        #endregion Data Members

    } // end of the ShapeRangeWrap class

} // end of the dramevel.ip.bi.pioneer.addins.xlwrap
