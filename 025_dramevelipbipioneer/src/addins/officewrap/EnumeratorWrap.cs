/*
 * Abstract base for enumerators over Office collections. MoveNext and Reset are passed to the
 * wrapped enumerator through the session's Office accessor, and each subclass supplies Current to
 * turn raw elements into wrapper objects.
 */
using dramevel.ip.bi.pioneer.core.main;
using dramevel.ip.bi.pioneer.core.office;
using System.Collections;

namespace dramevel.ip.bi.pioneer.addins.officewrap
{
    public abstract class EnumeratorWrap : IEnumerator
    {
        /// <summary>
        /// The raw enumerator from the Office collection. Subclasses read its Current inside an
        /// accessor delegate.
        /// </summary>
        protected System.Collections.IEnumerator mXlEnumerator;
        /// <summary>
        /// Excel accessor to be used by derived classes.
        /// </summary>
        protected CrOfficeAccessor mExcelAccessor = CrSession.Instance.OfficeAccessor;

        public EnumeratorWrap(IEnumerator iXlEnumerator)
        {
            mXlEnumerator = iXlEnumerator;
        }

        public bool MoveNext() { return GetOfficeAccessor().AccessXlReturn(delegate()
                                                                          {
                                                                              return mXlEnumerator.MoveNext ();
                                                                          });
        }

        public void Reset() { GetOfficeAccessor().AccessXlVoid(delegate()
                                                              {
                                                                  mXlEnumerator.Reset();
                                                              });
        }

        /// <summary>
        /// Subclasses decide what each element becomes, and the COMAddinsWrap enumerator returns a
        /// COMAddinWrap.
        /// </summary>
        public abstract object Current
        {
            get;
        }

        protected CrOfficeAccessor GetOfficeAccessor()
        {
            return CrSession.Instance.OfficeAccessor;
        }
    }
}
