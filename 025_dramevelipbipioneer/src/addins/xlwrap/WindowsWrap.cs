/*
 * Wraps Excel's Windows collection so it can be enumerated as IWindow objects: GetEnumerator
 * returns a nested EnumeratorWrap that turns each raw window into a WindowWrap when Current is
 * read. All access to the COM collection goes through the session's office accessor, and Equals
 * and GetHashCode defer to the wrapped collection.
 */
using dramevel.ip.bi.pioneer.addins.officewrap;
using dramevel.ip.bi.pioneer.core.main;
using dramevel.ip.bi.pioneer.core.office;
using dramevel.ip.bi.pioneer.excel.xl;
using System;
using System.Collections;

namespace dramevel.ip.bi.pioneer.addins.xlwrap
{
    public class WindowsWrap : IWindows, IEnumerable
    {
        private Microsoft.Office.Interop.Excel.Windows mXlWindows;

        public WindowsWrap(Microsoft.Office.Interop.Excel.Windows iWindows)
        {
            mXlWindows = iWindows;
        }

        /// <summary>
        /// Builds on the shared base enumerator, which keeps the raw enumerator in mXlEnumerator;
        /// only Current is replaced.
        /// </summary>
        public class EnumeratorWrap : dramevel.ip.bi.pioneer.addins.officewrap.EnumeratorWrap
        {
            public EnumeratorWrap(IEnumerator iXlEnumerator) : base(iXlEnumerator)
            { }

            public override object Current
            {
                get
                {
                    // Each read of Current casts the raw item to an Excel Window and wraps it in a
                    // new WindowWrap.
                    return(GetOfficeAccessor().AccessXlReturn<IWindow>(() =>
                                                                  new WindowWrap(
                                                                      (Microsoft.Office.Interop.Excel.Window)
                                                                      mXlEnumerator.Current)
                                            ));
                }
            }
        }



        public IEnumerator GetEnumerator()
        {
            // this returns a special wrapped version of the enumerator obtained from the office apps
            return(GetOfficeAccessor().AccessXlReturn<IEnumerator>(() =>
                                                                       new EnumeratorWrap(mXlWindows.GetEnumerator())
                                 ));
        }

        /// <summary>
        /// Equal only to another WindowsWrap over an equal COM collection; other types, including
        /// null, give false.
        /// </summary>
        public override bool Equals(object iFriend)
        {
            return(GetOfficeAccessor().AccessXlReturn(() =>{
                                      if (iFriend is WindowsWrap)
                                      {
                                          var lFriend = (WindowsWrap)iFriend;
                                          return mXlWindows.Equals(lFriend.mXlWindows);
                                      }
                                      else
                                      {
                                          return false;
                                      }
                                  }));
        }

        public override int GetHashCode()
        {
            return (GetOfficeAccessor().AccessXlReturn(() => mXlWindows.GetHashCode()));
        }

        #region Private helper methods

        /// <summary>
        /// Fetched from the session singleton on every call, not cached.
        /// </summary>
        private CrOfficeAccessor GetOfficeAccessor()
        {
            return (CrSession.Instance.OfficeAccessor);
        }

        #endregion
    }
}
