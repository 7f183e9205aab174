using System;
using dramevel.ip.bi.pioneer.excel.xl;
using dramevel.ip.bi.pioneer.core.office;
using dramevel.ip.bi.pioneer.core.main;

namespace dramevel.ip.bi.pioneer.addins.xlwrap
{
    /// <summary>
    ///  Class implements explicit interface <see cref="IListObject"/> used by the framework
    ///  
    /// </summary>
    public class ListObjectWrap : IListObject
    {
        /// <summary>
        /// Protected so derived wrappers can reach the table object directly.
        /// </summary>
        protected Microsoft.Office.Interop.Excel.ListObject  mXlListObject;

        public ListObjectWrap(Microsoft.Office.Interop.Excel.ListObject iListObject)
        {
            mXlListObject = iListObject;
        }

        #region IListObject Members
       
        /// <summary>
        /// Implements the interface. Calls the original Range method with additional access mechanism
        /// </summary>
        public IRange Range
        {
            get
            {
                // The generic type is RangeWrap, so the delegate's result needs no conversion; the
                // cast to RangeWrap is redundant but harmless.
                return (RangeWrap) GetOfficeAccessor().AccessXlReturn<RangeWrap>(
                    delegate()
                        {
                            return new RangeWrap(mXlListObject.Range);
                        }); 
            }
        }

        /// <summary>
        /// Implements the interface. Calls the original Delete method with additional access mechanism
        /// </summary>
        public void Delete()
        {
            GetOfficeAccessor().AccessXlVoid(
                delegate()
                    {
                        mXlListObject.Delete();
                    });
        }

        /// <summary>
        /// Implements the interface. Calls the original AutoFilter method with additional access mechanism
        /// </summary>
        public IAutoFilter AutoFilter
        {
            get {
                // Returns null when the table has no filter, so callers must check for null before
                // using the result.
                return GetOfficeAccessor().AccessXlReturn<IAutoFilter>(
                    delegate()
                        {
                            IAutoFilter wFilter = null;
                            // AutoFilter is read twice from the host, once for the test and once
                            // for the wrapper; both reads run inside the same guarded call.
                            if (mXlListObject.AutoFilter != null)
                            {
                                wFilter = new AutoFilterWrap(mXlListObject.AutoFilter);
                            }
                            return wFilter;
                        });
            }
        }
        #endregion

        #region private methods
        /// <summary>
        /// Helper method to return the office accessor
        /// </summary>
        private CrOfficeAccessor GetOfficeAccessor()
        {
            return CrSession.Instance.OfficeAccessor;
        }
        #endregion

    }
}
