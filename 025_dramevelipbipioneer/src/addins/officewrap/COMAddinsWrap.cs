/*
 * Wraps the Office COM add-ins collection so that updating it and enumerating it run through the
 * session's Office accessor. Enumeration returns a nested enumerator whose Current turns each raw
 * element into a COMAddinWrap, so callers get ICrCOMAddIn items instead of raw COM objects.
 */
using Microsoft.Office.Core;
using System.Collections;

namespace dramevel.ip.bi.pioneer.addins.officewrap
{
    public class COMAddinsWrap : dramevel.ip.bi.pioneer.core.office.ICrCOMAddIns, System.Collections.IEnumerable
    {
        private COMAddIns mComAddins;

        public COMAddinsWrap(COMAddIns iComAddins) {
            mComAddins = iComAddins;
        }

        public void Update() {
            GetOfficeAccessor().AccessXlVoid(delegate() {
                mComAddins.Update();
            });
        }

        public System.Collections.IEnumerator GetEnumerator() {
            return GetOfficeAccessor().AccessXlReturn<System.Collections.IEnumerator>(delegate() {
                return new EnumeratorWrap(mComAddins.GetEnumerator());
            });
        }

        /// <summary>
        /// This class has the same simple name as the class it extends, and the fully qualified
        /// name in the base list selects the abstract one.
        /// </summary>
        public class EnumeratorWrap : dramevel.ip.bi.pioneer.addins.officewrap.EnumeratorWrap
        {
            public EnumeratorWrap(IEnumerator iXlEnumerator) : base(iXlEnumerator) { }

            public override object Current
            {
                get
                {
                    return GetOfficeAccessor().AccessXlReturn<dramevel.ip.bi.pioneer.core.office.ICrCOMAddIn>(delegate() {
                        // Each read of Current builds a new wrapper, and the cast throws if an
                        // element is not a COMAddIn.
                        return new COMAddinWrap((COMAddIn)mXlEnumerator.Current); 
                    });
                }
            }
        }

        private dramevel.ip.bi.pioneer.core.office.CrOfficeAccessor GetOfficeAccessor() {
            return dramevel.ip.bi.pioneer.core.main.CrSession.Instance.OfficeAccessor;
        }
    }
}
