/*
 * Abstract enumerator that wraps an Excel collection enumerator and sends MoveNext and Reset
 * through the session's Office accessor wrappers. Subclasses supply Current.
 */
using System.Collections;
using dramevel.ip.bi.pioneer.core.main;
using dramevel.ip.bi.pioneer.core.office;

namespace dramevel.ip.bi.pioneer.excel.xlwrap
{
    public abstract class EnumeratorWrap : IEnumerator
    {
        protected IEnumerator mXlEnumerator;
        /// <summary>
        /// This accessor is captured when the object is built. MoveNext and Reset ignore it and
        /// fetch the session accessor again on each call through GetOfficeAccessor.
        /// </summary>
        protected CrOfficeAccessor mExcelAccessor = CrSession.Instance.OfficeAccessor;

        public EnumeratorWrap(IEnumerator iXlEnumerator)
        {
            mXlEnumerator = iXlEnumerator;
        }

        #region IEnumerator Members
        public bool MoveNext()
        {
            return GetOfficeAccessor().AccessXlReturn<bool>(() => mXlEnumerator.MoveNext());
        }
        public abstract object Current
        { get; }
        public void Reset()
        {
            GetOfficeAccessor().AccessXlVoid(() => mXlEnumerator.Reset());
        }
        #endregion
        protected CrOfficeAccessor GetOfficeAccessor()
        {
            return CrSession.Instance.OfficeAccessor;
        }
    }
}
