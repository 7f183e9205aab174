/*
 * Wraps one Office COM add-in so that reading its Connect, Object and ProgId values runs through
 * the session's Office accessor, which executes each access as a delegate. The Object setter goes
 * through the same accessor.
 */
using dramevel.ip.bi.pioneer.core.office;
using Microsoft.Office.Core;

namespace dramevel.ip.bi.pioneer.addins.officewrap
{
    public class COMAddinWrap : ICrCOMAddIn
    {
        /// <summary>
        /// The wrapped add-in is set once by the constructor and used by every member.
        /// </summary>
        private COMAddIn mCOMAddIn;

        public COMAddinWrap(COMAddIn iAddin) {
              mCOMAddIn = iAddin;
        }

        public bool Connect {
            get {
                return GetOfficeAccessor().AccessXlReturn(delegate() {
                    return mCOMAddIn.Connect;
                });
            }
            set { mCOMAddIn.Connect = value; }
        }

        public object Object
        {
            get
            {
                return GetOfficeAccessor().AccessXlReturn(delegate() {
                    return mCOMAddIn.Object;
                });
            }
            set
            {
                GetOfficeAccessor().AccessXlVoid(delegate() {
                    mCOMAddIn.Object = value;
                });
            }
        }
        public string ProgId { get { return GetOfficeAccessor().AccessXlReturn(delegate() { return mCOMAddIn.ProgId; }); } }
        /// <summary>
        /// Fetches the accessor from the CrSession singleton on each call instead of keeping a
        /// reference to it.
        /// </summary>
        private dramevel.ip.bi.pioneer.core.office.CrOfficeAccessor GetOfficeAccessor()
        {
            return dramevel.ip.bi.pioneer.core.main.CrSession.Instance.OfficeAccessor;
        }

    }
}
