using System;
using System.Collections;
using dramevel.ip.bi.pioneer.addins.officewrap;
using dramevel.ip.bi.pioneer.excel.xl;
using dramevel.ip.bi.pioneer.core.office;
using dramevel.ip.bi.pioneer.core.main;

namespace dramevel.ip.bi.pioneer.addins.xlwrap
{
    /// <summary>
    /// Class implements explicit interface <see cref="IListObjects"/> which is used by the framework
    /// It will call any member at any time in the current xl version using wrapped methods.
    /// </summary>
    public class ListObjectsWrap : IListObjects
    {
        /// <summary>
        /// Held for the wrapper's lifetime; every member reads it only inside an accessor delegate.
        /// </summary>
        private Microsoft.Office.Interop.Excel.ListObjects mXlListObjects;

        public ListObjectsWrap(Microsoft.Office.Interop.Excel.ListObjects iListObjects)
        {
            mXlListObjects = iListObjects;
        }

        /// <summary>
        /// Implements IListObject method. Calls the original <code>GetEnumerator method</code> wrapped into access mechanism
        /// </summary>
        /// 
        public IEnumerator GetEnumerator()
        {
            // The enumerator itself is created inside the guarded call, so a failure while the
            // host builds it is handled by the accessor.
            return GetOfficeAccessor().AccessXlReturn<IEnumerator>(
                delegate()
                    {
                        return new EnumeratorWrap(mXlListObjects.GetEnumerator());
                    });
        }
        /// <summary>
        /// Helper method to return the office accessor
        /// </summary>
        ///
        private CrOfficeAccessor GetOfficeAccessor()
        {
            return CrSession.Instance.OfficeAccessor;
        }

        /// <summary>
        /// Extension of Enumerator wrapper class. This class must be implementes additionally. 
        /// The to protect the original Xl-Objects against ComReflectin exceptions.
        /// This class implments the Current property wrapped with access.
        /// </summary>
        public class EnumeratorWrap : dramevel.ip.bi.pioneer.addins.officewrap.EnumeratorWrap
        {

            public EnumeratorWrap(IEnumerator iXlEnumerator) : base(iXlEnumerator)
            {

            }


            /// <summary>
            /// Each read of Current goes through the accessor and returns a new ListObjectWrap, so
            /// two reads of the same position give distinct wrapper instances.
            /// </summary>
            public override Object Current
            {
                get
                {
                    return GetOfficeAccessor().AccessXlReturn<IListObject>(
                        delegate()
                            {
                                // The cast fails if the underlying enumerator yields something
                                // other than a ListObject; that failure is raised inside the
                                // guarded call.
                                return new ListObjectWrap((Microsoft.Office.Interop.Excel.ListObject)mXlEnumerator.Current);
                            });
                }
            }
        }

    }
}
